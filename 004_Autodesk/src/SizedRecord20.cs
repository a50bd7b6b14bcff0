/*
 * Declares SizedRecord20 as 20 opaque native bytes aligned by a single private int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SizedRecord20
{
	private int alignment;
}
