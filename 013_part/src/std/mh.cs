using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

/// <summary>
/// Opaque native block of 752 bytes from the module's native half; layout size must match native.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 752)]
internal struct mh
{
	private long nativeData;
}
