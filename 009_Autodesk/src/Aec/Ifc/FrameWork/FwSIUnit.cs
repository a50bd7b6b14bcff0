/*
 * SI named unit with a prefix, which is kUninitialize until set, and a unit name fixed by the
 * second constructor. ConvertArea and ConvertVolume map the prefix to a drawing unit and pass the
 * value to the unit converter from the configurator. Deci maps to decimetres, centi to centimetres
 * and milli to millimetres; any other prefix, or none, maps to metres. Each converts only for
 * square or cubic metre respectively and returns 0 otherwise.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwSIUnit : FwNamedUnit
	{
		public enumSIPrefix Prefix
		{
			get
			{
				return this.m_prefix;
			}
			set
			{
				this.m_prefix = value;
			}
		}

		public enumSIUnitName Name
		{
			get
			{
				return this.m_siUnitName;
			}
		}

		/// <summary>
		/// Only the prefix is reset; the unit name stays at its enum default.
		/// </summary>
		public unsafe FwSIUnit(OdDAIObjectId* hUnit) : base(hUnit)
		{
			bool constructed = false;
			try
			{
				this.m_prefix = enumSIPrefix.kUninitialize;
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

		/// <summary>
		/// The base receives null as its second argument.
		/// </summary>
		public FwSIUnit(enumSIUnitName siUnitName, enumNamedUnitType unitEnum) : base(unitEnum, null)
		{
			this.m_siUnitName = siUnitName;
			bool constructed = false;
			try
			{
				this.m_prefix = enumSIPrefix.kUninitialize;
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

		/// <summary>
		/// For example, kIfcMILLI on a kIfcSQUARE_METRE unit sends the value to ConvertAreaValue
		/// with kMilliMeters. On any other unit name the result stays 0.0 and no conversion
		/// happens.
		/// </summary>
		public double ConvertArea(double value)
		{
			double result = 0.0;
			if (this.m_siUnitName == enumSIUnitName.kIfcSQUARE_METRE)
			{
				FwUnitConverter unitConverter = FwConfigurator.GetInstance().UnitConverter;
				enumSIPrefix prefix = this.m_prefix;
				if (prefix != enumSIPrefix.kIfcDECI)
				{
					if (prefix != enumSIPrefix.kIfcCENTI)
					{
						if (prefix != enumSIPrefix.kIfcMILLI)
						{
							// An unset prefix and any prefix not tested above both give kMeters.
							if (prefix != enumSIPrefix.kUninitialize)
							{
								result = unitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kMeters, value);
							}
							else
							{
								result = unitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kMeters, value);
							}
						}
						else
						{
							result = unitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kMilliMeters, value);
						}
					}
					else
					{
						result = unitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kCentiMeters, value);
					}
				}
				else
				{
					result = unitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kDecimeters, value);
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Uses the same prefix mapping as ConvertArea, but requires kIfcCUBIC_METRE and calls
		/// ConvertVolumeValue; for example, kIfcCENTI uses kCentiMeters.
		/// </summary>
		public double ConvertVolume(double value)
		{
			double result = 0.0;
			if (this.m_siUnitName == enumSIUnitName.kIfcCUBIC_METRE)
			{
				FwUnitConverter unitConverter = FwConfigurator.GetInstance().UnitConverter;
				enumSIPrefix prefix = this.m_prefix;
				if (prefix != enumSIPrefix.kIfcDECI)
				{
					if (prefix != enumSIPrefix.kIfcCENTI)
					{
						if (prefix != enumSIPrefix.kIfcMILLI)
						{
							if (prefix != enumSIPrefix.kUninitialize)
							{
								result = unitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kMeters, value);
							}
							else
							{
								result = unitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kMeters, value);
							}
						}
						else
						{
							result = unitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kMilliMeters, value);
						}
					}
					else
					{
						result = unitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kCentiMeters, value);
					}
				}
				else
				{
					result = unitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kDecimeters, value);
				}
			}
			// Keeps the unit reachable until the conversion has returned.
			GC.KeepAlive(this);
			return result;
		}

		private enumSIPrefix m_prefix;

		private enumSIUnitName m_siUnitName;
	}
}
