using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native class of the module's native half, sized as the module sees it; opaque here.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDbRegenBlockRefIdStack
{
	private long alignment;
}
