/*
 * Gives OpaqueRecordD a fixed 8-byte native layout consisting of one private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct OpaqueRecordD
{
	private long alignment;
}
