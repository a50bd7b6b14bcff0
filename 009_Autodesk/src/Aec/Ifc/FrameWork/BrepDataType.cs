namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>How a cached body is built: an extruded profile, or a boolean of a first operand with the second ones.</summary>
	public enum BrepDataType
	{
		Extrusion,
		BooleanDifference,
		BooleanUnion,
		BooleanIntersection
	}
}
