/*
 * Volume counterpart of the area measure: the field initializer fixes the dimension to kVolume,
 * and ToString joins the length unit's name, c_SEP and kVolume.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwVolumeMeasure : FwLengthMeasure
	{
		public FwVolumeMeasure(FwUnit.enumDrawingUnits lengthUnit) : base(lengthUnit)
		{
		}

		public FwUnit.enumDimensionUnits VolumeUnit
		{
			get
			{
				return this.m_volumeUnit;
			}
		}

		public override string ToString()
		{
			string result = base.LengthUnit.ToString() + c_SEP + this.m_volumeUnit.ToString();
			GC.KeepAlive(this);
			return result;
		}

		private FwUnit.enumDimensionUnits m_volumeUnit = FwUnit.enumDimensionUnits.kVolume;
	}
}
