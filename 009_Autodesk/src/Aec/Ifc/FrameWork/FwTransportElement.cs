namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A transport element (IfcTransportElement): lift, escalator, conveyor.</summary>
	public class FwTransportElement : FwElementBase
	{
		internal unsafe FwTransportElement(OdDAIObjectId* hOdElement) : base(hOdElement)
		{
		}

		public FwTransportElement(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}

		public enumTransportElementType PredefinedType { get; set; } = enumTransportElementType.kNOTDEFINED;

		/// <summary>Optional capacities (null when not given).</summary>
		public int? CapacityByNumberOpt { get; set; }
		public double? CapacityByWeightOpt { get; set; }
	}
}
