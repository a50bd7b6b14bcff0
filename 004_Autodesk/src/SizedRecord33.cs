/*
 * Reserves 33 bytes for SizedRecord33 as an opaque native struct flagged UnsafeValueType, with one
 * private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 33)]
internal struct SizedRecord33
{
	private long alignment;
}
