/*
 * Both constructors, one from a native handle and one from a global id and name, only forward to
 * the base.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A door (IfcDoor).</summary>
	public class FwDoor : FwBuildingElementBase
	{
		internal unsafe FwDoor(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwDoor(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}
	}
}
