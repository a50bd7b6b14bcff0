/*
 * Style type that adds nothing to its base; the handle constructor is internal and the name
 * constructor public.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwFlowTreatmentDeviceType : FwStyleBase
	{
		internal unsafe FwFlowTreatmentDeviceType(OdDAIObjectId* hOdStyle) : base(hOdStyle)
		{
		}

		public FwFlowTreatmentDeviceType(ref string name) : base(ref name)
		{
		}
	}
}
