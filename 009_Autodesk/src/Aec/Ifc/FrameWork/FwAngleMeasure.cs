/*
 * Stores an angle unit fixed at construction and exposes it read-only; ToString returns the name
 * of that enum value, and the conversion-based subclass appends to it.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwAngleMeasure : FwUnitMeasureBase
	{
		public FwAngleMeasure(FwUnit.enumAngleMeasure angleUnit)
		{
			this.m_angleUnit = angleUnit;
		}

		public FwUnit.enumAngleMeasure AngleUnit
		{
			get
			{
				return this.m_angleUnit;
			}
		}

		public override string ToString()
		{
			string result = this.m_angleUnit.ToString();
			// Keeps the instance reachable until the unit name has been read.
			GC.KeepAlive(this);
			return result;
		}

		private FwUnit.enumAngleMeasure m_angleUnit;
	}
}
