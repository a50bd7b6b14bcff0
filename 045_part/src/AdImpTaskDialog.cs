using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native block of 472 bytes from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 472)]
internal struct AdImpTaskDialog
{
	private long nativeData;
}
