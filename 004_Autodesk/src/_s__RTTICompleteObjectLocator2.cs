/*
 * Declares _s__RTTICompleteObjectLocator2 as 36 opaque native bytes aligned by a single private
 * int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTICompleteObjectLocator2
{
	private int alignment;
}
