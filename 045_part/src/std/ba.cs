using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

/// <summary>
/// Opaque native block of 32 bytes from the module's native half (a wide string's value: buffer
/// or pointer, then size and capacity); layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct ba
{
	private long nativeData;

	/// <summary>
	/// Opaque native block of 16 bytes: the string's small buffer or its heap pointer.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Bxty
	{
		private long nativeData;
	}
}
