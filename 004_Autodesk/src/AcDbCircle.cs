/*
 * Sizes AcDbCircle at 16 bytes for native interop; the private long supplies 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct AcDbCircle
{
	private long alignment;
}
