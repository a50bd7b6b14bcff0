/*
 * Wraps an IFC element of no other kind, and both constructors only pass their arguments on to
 * FwBuildingElementBase.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>An element of no other kind (IfcBuildingElementProxy).</summary>
	public class FwBuildingElementProxy : FwBuildingElementBase
	{
		internal unsafe FwBuildingElementProxy(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwBuildingElementProxy(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}
	}
}
