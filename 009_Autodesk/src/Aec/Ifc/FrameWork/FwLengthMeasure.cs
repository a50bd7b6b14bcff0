/*
 * Stores a drawing length unit fixed at construction; ToString returns that enum's name, and the
 * area and volume measures extend it by appending their dimension.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwLengthMeasure : FwUnitMeasureBase
	{
		public FwLengthMeasure(FwUnit.enumDrawingUnits lengthUnit)
		{
			this.m_lengthUnit = lengthUnit;
		}

		public FwUnit.enumDrawingUnits LengthUnit
		{
			get
			{
				return this.m_lengthUnit;
			}
		}

		public override string ToString()
		{
			string result = this.m_lengthUnit.ToString();
			GC.KeepAlive(this);
			return result;
		}

		private FwUnit.enumDrawingUnits m_lengthUnit;
	}
}
