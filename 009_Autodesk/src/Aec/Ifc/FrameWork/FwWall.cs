/*
 * Both constructors pass a native model handle, or a new global id and name, straight to the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A wall (IfcWall).</summary>
	public class FwWall : FwBuildingElementBase
	{
		internal unsafe FwWall(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwWall(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}
	}
}
