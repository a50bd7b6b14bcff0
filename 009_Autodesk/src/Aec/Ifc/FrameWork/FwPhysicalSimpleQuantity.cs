/*
 * Holds one physical quantity: a value, a quantity type and an optional unit, which it owns and
 * disposes. Both constructors reset the fields through Initialize, and the named one then sets the
 * value and type, which are read-only from outside. Convert rewrites the stored value according to
 * the unit. Area and volume go through the unit's SI unit, angles and drawing lengths through the
 * configurator's unit converter, and other conversion-based units through ConvertConversionBased.
 * Disposing with disposing true disposes the unit and then hands over to the base class.
 */
using Autodesk.Aec.Ifc.Common;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwPhysicalSimpleQuantity : FwPhysicalQuantity
    {
        private FwUnit m_unit;
        private double m_value;
        private enumPhysicalSimpleQuantityType m_type;

        unsafe internal FwPhysicalSimpleQuantity(OdDAIObjectId* hOdId) : base(hOdId)
        {
            bool okay = false;
            try
            {
                Initialize();
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        public FwPhysicalSimpleQuantity(ref string name, double quantityValue, enumPhysicalSimpleQuantityType quantityType) : base(ref name)
        {
            bool okay = false;
            try
            {
                Initialize();
                m_value = quantityValue;
                m_type = quantityType;
                okay = true;
            }
            finally
            {
                if (!okay) base.Dispose(true);
            }
        }

        private void dispose()
        {
            Destroy();
        }

        #region Public Methods

        public FwUnit Unit
        {
            get
            {
                return m_unit;
            }
            // The previous unit is not disposed here; only the unit held at dispose time is
            // disposed.
            set
            {
                m_unit = value;
            }
        }

        public double Value
        {
            get
            {
                return m_value;
            }
        }

        public enumPhysicalSimpleQuantityType QuantityType
        {
            get
            {
                return m_type;
            }
        }

        #endregion

        #region Private Methods
        private void Convert()
        {
            double result = 0.0;
            double result1 = 0.0;
            double result3 = 0.0;
            double result4 = 0.0;

            FwSIUnit siUnit;
            FwUnit.enumDrawingUnits drawingUnit;
            FwUnit.enumDimensionUnits dimensionUnit;
            FwUnit.enumAngleMeasure angleMeasure;

            // A missing unit or a zero value leaves m_value unchanged, and so does a unit that
            // matches none of the branches below.
            if (m_unit != null && m_value != 0)
            {
                dimensionUnit = m_unit.GetDimensionUnitType();
                drawingUnit = m_unit.GetDrawingUnitType();
                angleMeasure = m_unit.GetAngleUnitType();

                // The branches are tried in this order and the first match wins: area, volume, a
                // known angle measure, a known drawing unit, then a conversion-based unit. So an
                // area unit is converted as area even if it also reports an angle measure.
                if (dimensionUnit == FwUnit.enumDimensionUnits.kArea)
                {
                    siUnit = m_unit.GetSIUnit();

                    if (siUnit != null)
                    {
                        result1 = siUnit.ConvertArea(m_value);

                        // A result of 0 is treated as a failed conversion and ignored, so the old
                        // value is kept.
                        if (result1 != 0.0 && result1 != m_value)
                        {
                            m_value = result1;
                        }
                    }
                }
                else if (dimensionUnit == FwUnit.enumDimensionUnits.kVolume)
                {
                    siUnit = m_unit.GetSIUnit();

                    if (siUnit != null)
                    {
                        result = siUnit.ConvertVolume(m_value);

                        if (result != 0.0 && result != m_value)
                        {
                            m_value = result;
                        }
                    }
                }
                else if (angleMeasure != FwUnit.enumAngleMeasure.kUnknown)
                {
                    result3 = FwConfigurator.GetInstance().UnitConverter.ConvertAngleValue(angleMeasure, m_value);

                    // Unlike the area, volume and drawing-unit branches, this one accepts a 0
                    // result and lets it replace the value.
                    if (m_value != result3)
                    {
                        m_value = result3;
                    }
                }
                else if (FwUnit.enumDrawingUnits.kUnknown != drawingUnit)
                {
                    if (m_value != 0)
                    {
                        result4 = FwConfigurator.GetInstance().UnitConverter.Convert(drawingUnit, m_value);
                        if (0.0 != result4)
                        {
                            m_value = result4;
                        }
                    }
                }
                else if (m_unit.ConversionBasedUnit != null)
                {
                    ConvertConversionBased();
                }
            }
        }

        private void ConvertConversionBased()
        {
            double quantityValue = m_value;
            double result = 0.0;
            double result1, result2, result3, result4;
            FwNamedUnit namedUnit = m_unit.ConversionBasedUnit;

            if (namedUnit != null)
            {
                // The four name checks are tried in turn, and each returns after a match whether
                // or not the value changed, so a matched name never reaches the generic factor
                // below. Names are lower-cased first; inch names match by prefix, foot names only
                // exactly. Example: "Square Inches" becomes "square inches", which starts with
                // "square inch" and is converted as inches, while "square feet" is not equal to
                // "square foot" and falls through to the factor.
                if (enumNamedUnitType.kIfcArea == namedUnit.namedUnitType)  // Square inch
                {
                    string uName = m_unit.name.ToLower();
                    string cName = "square inch";

                    if (uName.StartsWith(cName) && quantityValue != 0)
                    {
                        result4 = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kInch, quantityValue);

                        if (result4 != 0.0 && quantityValue != result4)
                        {
                            m_value = result4;
                        }
                        return;
                    }
                }

                if (enumNamedUnitType.kIfcArea == namedUnit.namedUnitType) // Square foot
                {
                    string uName = m_unit.name.ToLower();
                    string cName = "square foot";

                    if (uName.Equals(cName) && quantityValue != 0)
                    {
                        result1 = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kFoot, quantityValue);

                        if (result1 != 0.0 && quantityValue != result1)
                        {
                            m_value = result1;
                        }
                        return;
                    }
                }

                if (enumNamedUnitType.kIfcVolume == namedUnit.namedUnitType)  // Cubic inch
                {
                    string uName = m_unit.name.ToLower();
                    string cName = "cubic inch";

                    if (uName.StartsWith(cName) && quantityValue != 0)
                    {
                        result3 = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kInch, quantityValue);

                        if (result3 != 0.0 && quantityValue != result3)
                        {
                            m_value = result3;
                        }
                        return;
                    }
                }

                if (enumNamedUnitType.kIfcVolume == namedUnit.namedUnitType) // Cubic foot
                {
                    string uName = m_unit.name.ToLower();
                    string cName = "cubic foot";

                    if (uName.Equals(cName) && quantityValue != 0)
                    {
                        result2 = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kFoot, quantityValue);

                        if (result2 != 0.0 && quantityValue != result2)
                        {
                            m_value = result2;
                        }
                        return;
                    }
                }
            }


            // Fallback: multiply by the unit's conversion value when one can be read. Example: a
            // factor of 2.5 and a value of 4 give 10. If either is 0, result stays 0 and the value
            // is kept.
            double dUnitValue = 0.0;
            // if conversionValue has valid conversion value
            if (m_unit.ConversionBasedUnit.ConversionValue.GetValue(ref dUnitValue))
            {
                if (quantityValue != 0.0 && dUnitValue != 0.0)
                {
                    result = dUnitValue * quantityValue;
                }
                if (result != 0.0 && quantityValue != result)
                {
                    m_value = result;
                }
            }
        }

        /// <summary>
        /// Resets to no unit, value 0 and kUndefined; the constructors then overwrite whatever they
        /// are given.
        /// </summary>
        private void Initialize()
        {
            m_unit = null;
            m_value = 0;
            m_type = enumPhysicalSimpleQuantityType.kUndefined;
        }

        private void Destroy()
        {
            if (m_unit != null)
            {
                m_unit.Dispose();
            }

            // Cleared after disposing so a repeat Dispose does not dispose the same unit twice.
            m_unit = null;
        }
        #endregion

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose();
                }
                finally
                {
                    // Runs in finally so the base class is released even if disposing the unit
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
