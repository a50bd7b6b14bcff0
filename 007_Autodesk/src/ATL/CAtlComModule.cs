/*
 * Opaque 72-byte native structure; only its first eight bytes have a name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CAtlComModule
{
	private long nativeData;
}
