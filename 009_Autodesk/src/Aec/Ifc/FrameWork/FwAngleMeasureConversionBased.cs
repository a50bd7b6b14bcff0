/*
 * Adds a conversion factor to an angle unit and rejects negative factors; ToString appends the
 * factor to the base unit name after the shared separator.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwAngleMeasureConversionBased : FwAngleMeasure
	{
		public double ConversionFactor
		{
			get
			{
				return this.m_conversionFactor;
			}
		}

		public FwAngleMeasureConversionBased(FwUnit.enumAngleMeasure angleUnit, double conversionFactor) : base(angleUnit)
		{
			this.m_conversionFactor = conversionFactor;
			// The factor is stored before the check, so the check sees the stored value; zero
			// passes and only negatives throw. If the throw happens, the finally disposes the base
			// part before the exception leaves the constructor.
			bool constructed = false;
			try
			{
				if (conversionFactor < 0.0)
				{
					throw new ArgumentException();
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public override string ToString()
		{
			string result = base.ToString() + c_SEP + this.m_conversionFactor.ToString();
			GC.KeepAlive(this);
			return result;
		}

		private double m_conversionFactor;
	}
}
