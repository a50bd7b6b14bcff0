using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native class of the module's native half, sized as the module sees it; opaque here.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct AcDbObjectIdArray
{
	private long alignment;
}
