/*
 * Opaque 64-byte native block; the Size setting fixes its length beyond the single field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct _ATL_OBJMAP_ENTRY110
{
	private long nativeData;
}
