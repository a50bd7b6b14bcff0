using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native class of the building-design layer or of this module's native half, as the module sees
/// it; opaque here (the native half is absent).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AecClassificationArray
{
	private long alignment;
}
