/*
 * Opaque 96-byte native structure; only its first eight bytes have a name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CAtlBaseModule
{
	private long nativeData;
}
