/*
 * A beam element that either wraps an existing native IFC entity or is built from a global id and
 * a name.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A beam (IfcBeam).</summary>
	public class FwBeam : FwBuildingElementBase
	{
		internal unsafe FwBeam(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwBeam(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}
	}
}
