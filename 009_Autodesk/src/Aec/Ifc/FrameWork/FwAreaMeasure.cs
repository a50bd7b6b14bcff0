/*
 * Pairs a length unit with the fixed dimension kArea. ToString joins the length unit's name, the
 * separator c_SEP and kArea; for example, a metre length unit gives kMeters, then c_SEP, then
 * kArea.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwAreaMeasure : FwLengthMeasure
	{
		public FwAreaMeasure(FwUnit.enumDrawingUnits lengthUnit) : base(lengthUnit)
		{
			this.m_areaUnit = FwUnit.enumDimensionUnits.kArea;
		}

		public FwUnit.enumDimensionUnits AreaUnit
		{
			get
			{
				return this.m_areaUnit;
			}
		}

		public override string ToString()
		{
			string result = base.LengthUnit.ToString() + c_SEP + this.m_areaUnit.ToString();
			GC.KeepAlive(this);
			return result;
		}

		private FwUnit.enumDimensionUnits m_areaUnit;
	}
}
