/*
 * Gives HICON__ a 4-byte native layout consisting of one private int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HICON__
{
	private int alignment;
}
