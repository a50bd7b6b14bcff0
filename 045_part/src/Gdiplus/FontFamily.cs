using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Gdiplus;

/// <summary>
/// Opaque native block of 16 bytes from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct FontFamily
{
	private long nativeData;
}
