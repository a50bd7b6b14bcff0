namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A solid built by a boolean operation (IfcCsgSolid / IfcBooleanResult); a clipping removes the second
	/// operand (a half space) from the first.
	/// </summary>
	public class FwCSGSolid : FwSolid
	{
		private bool m_isClipping;

		internal unsafe FwCSGSolid(OdDAIObjectId* hOdSolid) : base(hOdSolid)
		{
			this.GeometryType = enumGeoType.kCsgSolid;
		}

		public FwCSGSolid(FwSolid firstOperand, FwSolid secondOperand, bool isClipping)
		{
			FirstOperand = firstOperand;
			SecondOperand = secondOperand;
			m_isClipping = isClipping;
			this.GeometryType = enumGeoType.kCsgSolid;
		}

		public FwCSGSolid(FwCSGSolid obj) : base(obj)
		{
			FirstOperand = obj.FirstOperand;
			SecondOperand = obj.SecondOperand;
			m_isClipping = obj.m_isClipping;
		}

		public FwSolid FirstOperand { get; set; }
		public FwSolid SecondOperand { get; set; }

		public bool IsClipping()
		{
			return m_isClipping;
		}

		public override FwGeometry Clone()
		{
			return new FwCSGSolid(this);
		}
	}
}
