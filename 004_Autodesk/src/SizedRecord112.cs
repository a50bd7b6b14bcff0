/*
 * Reserves 112 bytes for SizedRecord112, aligned by a private long and marked UnsafeValueType for
 * overrun checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct SizedRecord112
{
	private long alignment;
}
