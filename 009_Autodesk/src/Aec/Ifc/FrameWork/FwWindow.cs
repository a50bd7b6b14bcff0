/*
 * Both constructors hand either a native model handle or a new global id and name to the base
 * class.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A window (IfcWindow).</summary>
	public class FwWindow : FwBuildingElementBase
	{
		internal unsafe FwWindow(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwWindow(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}
	}
}
