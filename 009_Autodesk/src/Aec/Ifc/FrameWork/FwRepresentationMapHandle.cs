/*
 * Subclass of FwRepresentationMap whose Generate and Retrieve overrides do nothing.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwRepresentationMapHandle : FwRepresentationMap
	{
		public override void Generate()
		{
		}
		public override void Retrieve()
		{
		}
		public FwRepresentationMapHandle()
		{
		}
	}
}
