using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native dimension association of the module's native half, sized as the module sees it;
/// opaque here. Its nested enum is the native rotated-dimension type that the managed
/// DimensionAssociationRotatedDimType mirrors value for value.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AcDbDimAssoc
{
	private long alignment;

	internal enum RotatedDimType
	{
		kUnknown = 0,
		kParallel = 1,
		kPerpendicular = 2
	}
}
