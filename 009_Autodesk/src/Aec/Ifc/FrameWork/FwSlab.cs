namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>A slab (IfcSlab); the roof slab derives from it.</summary>
	public class FwSlab : FwBuildingElementBase
	{
		public unsafe FwSlab(OdDAIObjectId* hOdSlab) : base(hOdSlab)
		{
		}

		public FwSlab(ref string globalId, ref string name) : base(ref globalId, ref name)
		{
		}

		/// <summary>The kind of slab (floor, roof, landing ...).</summary>
		public enumSlabInstanceType SlabInstanceType { get; set; }
	}
}
