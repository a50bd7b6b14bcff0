/*
 * Reserves 128 bytes for AcGeMatrix3d, aligned by a private double and marked UnsafeValueType for
 * runtime overrun checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Principal;
using System.Runtime;

[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 128)]
[NativeCppClass]
internal struct AcGeMatrix3d
{
	private double alignment;
}
