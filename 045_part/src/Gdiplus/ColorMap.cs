using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gdiplus;

/// <summary>
/// Opaque native block of 8 bytes from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ColorMap
{
	private long nativeData;
}
