using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native block of 32 bytes from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _s__ThrowInfo
{
	private long nativeData;
}
