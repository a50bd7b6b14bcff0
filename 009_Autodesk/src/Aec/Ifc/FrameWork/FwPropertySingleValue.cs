/*
 * Holds a single-valued property: one owned FwValue and an optional FwUnit, on top of an
 * FwSimpleProperty built from a native object id or from a name. Construction nulls both fields
 * via Initialize and disposes the base if that fails. Convert and ConvertConversionBased follow
 * the same unit priority and name rules as the list property. However, they write results back
 * with SetValue on the existing m_value instead of swapping objects. Dispose(true) runs Destroy
 * once, disposing the unit and the value, then disposes the base.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// SingleValue subtype of SimpleProperty instances.
  /// </summary>
	public class FwPropertySingleValue : FwSimpleProperty
	{
    private FwValue m_value;
    private FwUnit m_unit;
    /// <summary>
    /// Guards Destroy so a second Dispose(true) does not dispose the unit or the value again.
    /// </summary>
    private bool m_alreadyDisposed = false;

    public unsafe FwPropertySingleValue(OdDAIObjectId* hOdId)
      : base(hOdId)
    {
      // Stays false until Initialize succeeds; otherwise the finally block disposes the base
      // before the exception leaves the constructor.
      bool suc = false;
      try
      {
        this.Initialize();
        suc = true;
      }
      finally
      {
        if (false == suc)
          base.Dispose(true);
      }
    }

    public FwPropertySingleValue(ref string name)
      : base(ref name)
    {
      bool suc = false;
      try
      {
        this.Initialize();
        suc = true;
      }
      finally
      {
        if (false == suc)
          base.Dispose(true);
      }
    }

    private void ReleaseResources()
    {
      if (!m_alreadyDisposed)
      {
        Destroy();
        m_alreadyDisposed = true;
      }
    }

    public FwValue Value
    {
      get
      {
        return m_value;
      }
      set
      {
        m_value = value;
      }
    }

    public FwUnit Unit
    {
      get
      {
        return m_unit;
      }
      set
      {
        m_unit = value;
      }
    }
    //--> CALLED FROM CONSTRUCTOR
    private void Initialize()
    {
      m_value = null;
      m_unit = null;
    }

    /// <summary>
    /// Both the unit and the value are owned by this property: anything assigned through Value or
    /// Unit is disposed here, and the fields are nulled.
    /// </summary>
    private void Destroy()
    {
      if (m_unit != null)
      {
        m_unit.Dispose();
        m_unit = null;
      }

      if (m_value != null)
      {
        IDisposable idisp = m_value as IDisposable;
        if (idisp != null)
        {
          idisp.Dispose();
        }
        m_value = null;
      }
    }

    /// <summary>
    /// Converts m_value in place. Area and volume units go to SI via the unit's FwSIUnit, known
    /// angle units and drawing units go through the configurator converter, and otherwise a
    /// conversion-based unit is applied. Nothing changes without both a value and a unit, or when
    /// the result is 0.0 or equal to the input; for example, an area of 5 stays 5 if ConvertArea
    /// returns 5.
    /// </summary>
    private void Convert()
    {
      if (m_value != null)
      {
        if (m_unit != null)
        {
          FwUnit.enumDimensionUnits dimUnits = m_unit.GetDimensionUnitType();
          FwUnit.enumDrawingUnits drawUnits = m_unit.GetDrawingUnitType();
          FwUnit.enumAngleMeasure angUnits = m_unit.GetAngleUnitType();

          if (dimUnits == FwUnit.enumDimensionUnits.kArea)
          {
            double areaValue = 0.0;
            if (m_value.GetValue(ref areaValue))
            {
              FwSIUnit siu = m_unit.GetSIUnit();
              if (siu != null)
              {
                double siValue = siu.ConvertArea(areaValue);
                if (siValue != 0.0 && areaValue != siValue)
                  m_value.SetValue(siValue);
              }
            }
          }
          else if (dimUnits == FwUnit.enumDimensionUnits.kVolume)
          {
            double volumeValue = 0.0;
            if (m_value.GetValue(ref volumeValue))
            {
              FwSIUnit siu = m_unit.GetSIUnit();
              if (siu != null)
              {
                double siValue = siu.ConvertVolume(volumeValue);
                if (siValue != 0.0 && siValue != volumeValue)
                  m_value.SetValue(siValue);
              }
            }
          }
          else if (angUnits != FwUnit.enumAngleMeasure.kUnknown)
          {
            double angleValue = 0.0;
            if (FwUnit.enumAngleMeasure.kConversionBased == angUnits)
            {
              // Scales by the unit's conversion factor first, then, if a target angle unit is set,
              // converts the result from radians to that target.
              ConvertConversionBased();
              FwUnitConverter fC = FwConfigurator.GetInstance().UnitConverter;
              if (FwUnit.enumAngleMeasure.kUnknown != fC.TargetAngleUnit)
              {
                FwUnitMeasurements toUnitsIn = new FwUnitMeasurements();
                toUnitsIn.AngleUnit = new FwAngleMeasure(FwUnit.enumAngleMeasure.kRadian);
                FwUnitMeasurements toUnitsOut = new FwUnitMeasurements();
                toUnitsOut.AngleUnit = new FwAngleMeasure(fC.TargetAngleUnit);

                // A separate converter from radians to the target angle unit is built on each call
                // rather than using the shared one.
                FwUnitConverter tCon = new FwUnitConverter(toUnitsIn, toUnitsOut);
                if (m_value.GetValue(ref angleValue))
                {
                  double newAngleValue = tCon.ConvertAngleValue(FwUnit.enumAngleMeasure.kRadian, angleValue);
                  if (newAngleValue != 0.0 && newAngleValue != angleValue)
                    m_value.SetValue(newAngleValue);
                }
              }
            }
            else
            {
              if (m_value.GetValue(ref angleValue))
              {
                double newAngleValue = FwConfigurator.GetInstance().UnitConverter.ConvertAngleValue(angUnits, angleValue);
                if (newAngleValue != 0.0 && newAngleValue != angleValue)
                  m_value.SetValue(newAngleValue);
              }
            }
          }
          else if (FwUnit.enumDrawingUnits.kUnknown != drawUnits)
          {
            double drawValue = 0.0;
            if (m_value.GetValue(ref drawValue))
            {
              double newDocValue = FwConfigurator.GetInstance().UnitConverter.Convert(drawUnits, drawValue);
              if (newDocValue != 0.0 && drawValue != newDocValue)
                m_value.SetValue(newDocValue);
            }
          }
          else if (null != m_unit.ConversionBasedUnit)
          {
            // Reached when the unit is not area or volume and has no known angle or drawing unit
            // type.
            this.ConvertConversionBased();
          }
        }
      }
    }

    /// <summary>
    /// Checks the lower-cased unit name for square or cubic inch prefixes and exact square or cubic
    /// foot/feet names, converting from inches or feet through the shared converter and returning
    /// at once. Other units fall back to multiplying by the conversion factor; for example, 4 with
    /// factor 0.5 becomes 2.
    /// </summary>
    private void ConvertConversionBased()
    {
      double dValue = 0.0;
      double d = 0.0;
      FwNamedUnit cBasedUnit = m_unit.ConversionBasedUnit;

      if (cBasedUnit != null)
      {
        if (enumNamedUnitType.kIfcArea == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          string sSqInch = "square inch";
          if (unitname.StartsWith(sSqInch) && m_value.GetValue(ref dValue))
          {
            double d2 = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kInch, dValue);

            if (d2 != 0.0 && dValue != d2)
              m_value.SetValue(d2);

            // Keeps this instance reachable until the conversion finishes, so it cannot be
            // finalized mid-method.
            GC.KeepAlive(this);
            return;
          }
        }

        if (enumNamedUnitType.kIfcArea == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if ((unitname.Equals("square foot") || unitname.Equals("square feet")) && m_value.GetValue(ref dValue))
          {
            double d2 = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kFoot, dValue);

            if (d2 != 0.0 && dValue != d2)
              m_value.SetValue(d2);

            GC.KeepAlive(this);
            return;
          }
        }

        if (enumNamedUnitType.kIfcVolume == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if (unitname.StartsWith("cubic inch") && m_value.GetValue(ref dValue))
          {
            double volume = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kInch, dValue);

            if (volume != 0.0 && dValue != volume)
              m_value.SetValue(volume);

            GC.KeepAlive(this);
            return;
          }
        }

        if (enumNamedUnitType.kIfcVolume == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if ((unitname.Equals("cubic foot") || unitname.Equals("cubic feet")) && m_value.GetValue(ref dValue))
          {
            double volume = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kFoot, dValue);

            if (volume != 0.0 && dValue != volume)
              m_value.SetValue(volume);

            GC.KeepAlive(this);
            return;
          }
        }
      }

      // Skipped when GetValue returns false for the factor or the value, or when the factor is
      // 0.0.
      if (m_unit.ConversionBasedUnit.ConversionValue.GetValue(ref d) && m_value.GetValue(ref dValue) && d != 0.0)
      {
        double drawValue = dValue * d;

        if (drawValue != 0.0 && dValue != drawValue)
          m_value.SetValue(drawValue);
      }
      GC.KeepAlive(this);
    }

    #region IDisposable, Dispose() methods implementation

    /// <summary>
    /// Forwards to the base in both cases; only Dispose(true) releases the owned unit and value
    /// first, and the base is disposed even if that throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseResources();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
