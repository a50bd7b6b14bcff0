using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gdiplus;

/// <summary>
/// Opaque native block of 1 byte from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct GpSolidFill
{
	private byte nativeData;
}
