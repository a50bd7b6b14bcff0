/*
 * Holds a list property: an owned list of FwValue items and an optional FwUnit, on top of an
 * FwSimpleProperty built from a native object id or from a name. Construction runs Initialize to
 * give an empty list and, on failure, disposes the base before rethrowing. Convert and
 * ConvertConversionBased normalise one item at a time according to the unit, returning either the
 * same FwValue or a new one after disposing the old, so callers must store the returned value.
 * Dispose(true) runs Destroy once, disposing the unit and every item, then disposes the base.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;


using Autodesk.Aec.Ifc.FrameWork;

namespace Autodesk.Aec.Ifc.FrameWork
{
  /// <summary>
  /// ListValue subtype of SimpleProperty instances.
  /// </summary>
  public class FwPropertyListValue : FwSimpleProperty
	{
    /// <summary>
    /// Items are owned: Destroy disposes each one, including those in a list handed in through the
    /// Value setter.
    /// </summary>
    private IList<FwValue> m_listValue;
    private FwUnit m_unit;
    private bool m_alreadyDisposed = false;

    public unsafe FwPropertyListValue(OdDAIObjectId* hOdId)
      : base(hOdId)
    {
      // Becomes true only after Initialize returns; if it stays false, the finally block disposes
      // the base before the exception leaves the constructor.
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

    public FwPropertyListValue(ref string name)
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

    public IList<FwValue> Value
    {
      get
      {
        return m_listValue;
      }
      set
      {
        m_listValue = value;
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
      // Starts with an empty list rather than null, so Value can be enumerated before any item is
      // added.
      m_listValue = new List<FwValue>();
      m_unit = null;
    }

    /// <summary>
    /// Disposes the unit first, then every IDisposable item, then clears the list; the list object
    /// itself is kept, so Value returns an empty list afterwards.
    /// </summary>
    private void Destroy()
    {

      if (m_unit != null)
      {
        m_unit.Dispose();
        m_unit = null;
      }

      if (m_listValue != null)
      {
        foreach (FwValue val in m_listValue)
        {
          IDisposable idisp = val as IDisposable;
          if (idisp != null)
          {
            idisp.Dispose();
          }
        }
        m_listValue.Clear();
      }

      // Keeps this instance reachable until Destroy finishes, so the garbage collector cannot
      // finalize it while its fields are being released.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Picks exactly one conversion by priority: area dimension, volume dimension, known angle
    /// unit, known drawing unit, then conversion-based unit; null input or no unit returns the
    /// input unchanged. A new FwValue replaces the input only when the converted number is non-zero
    /// and differs, so if ConvertArea returns 0.0 or the same number, the original object is kept.
    /// </summary>
    private FwValue Convert(FwValue inputValue)
    {
      if (inputValue != null)
      {
        if (m_unit != null)
        {
          FwUnit.enumDimensionUnits dimUnits = m_unit.GetDimensionUnitType();
          FwUnit.enumDrawingUnits drawUnits = m_unit.GetDrawingUnitType();
          FwUnit.enumAngleMeasure angUnits = m_unit.GetAngleUnitType();

          if (dimUnits == FwUnit.enumDimensionUnits.kArea)
          {
            double areaValue = 0.0;
            if (inputValue.GetValue(ref areaValue))
            {
              FwSIUnit siu = m_unit.GetSIUnit();
              if (siu != null)
              {
                double siValue = siu.ConvertArea(areaValue);
                if (siValue != 0.0 && areaValue != siValue)
                {
                  // The old input is disposed before being replaced, so the caller must not keep
                  // using the object it passed in.
                  IDisposable idisp = inputValue as IDisposable;
                  if (idisp != null)
                  {
                    idisp.Dispose();
                  }
                  inputValue = new FwValue(siValue);
                }
              }
            }
          }
          else if (dimUnits == FwUnit.enumDimensionUnits.kVolume)
          {
            double volumeValue = 0.0;
            if (inputValue.GetValue(ref volumeValue))
            {
              FwSIUnit siu = m_unit.GetSIUnit();
              if (siu != null)
              {
                double siValue = siu.ConvertVolume(volumeValue);
                if (siValue != 0.0 && siValue != volumeValue)
                {
                  IDisposable idisp = inputValue as IDisposable;
                  if (idisp != null)
                  {
                    idisp.Dispose();
                  }
                  inputValue = new FwValue(siValue);
                }
              }
            }
          }
          else if (angUnits != FwUnit.enumAngleMeasure.kUnknown)
          {
            double angleValue = 0.0;
            if (FwUnit.enumAngleMeasure.kConversionBased == angUnits)
            {
              // The value is first scaled by the unit's own conversion factor. Then, if the
              // configurator names a target angle unit, it is treated as radians and converted to
              // that target; with an unknown target, only the first step applies.
              inputValue = ConvertConversionBased(inputValue);
              FwUnitConverter fC = FwConfigurator.GetInstance().UnitConverter;
              if (FwUnit.enumAngleMeasure.kUnknown != fC.TargetAngleUnit)
              {
                FwUnitMeasurements toUnitsIn = new FwUnitMeasurements();
                toUnitsIn.AngleUnit = new FwAngleMeasure(FwUnit.enumAngleMeasure.kRadian);
                FwUnitMeasurements toUnitsOut = new FwUnitMeasurements();
                toUnitsOut.AngleUnit = new FwAngleMeasure(fC.TargetAngleUnit);

                FwUnitConverter tCon = new FwUnitConverter(toUnitsIn, toUnitsOut);

                if (inputValue.GetValue(ref angleValue))
                {
                  double newAngleValue = tCon.ConvertAngleValue(FwUnit.enumAngleMeasure.kRadian, angleValue);
                  if (newAngleValue != 0.0 && newAngleValue != angleValue)
                  {
                    IDisposable idisp = inputValue as IDisposable;
                    if (idisp != null)
                    {
                      idisp.Dispose();
                    }
                    inputValue = new FwValue(newAngleValue);
                  }
                }
              }
            }
            else
            {
              if (inputValue.GetValue(ref angleValue))
              {
                // Angle units that are not conversion-based are converted directly from angUnits
                // by the shared configurator converter.
                double newAngleValue = FwConfigurator.GetInstance().UnitConverter.ConvertAngleValue(angUnits, angleValue);
                if (newAngleValue != 0.0 && newAngleValue != angleValue)
                {
                  IDisposable idisp = inputValue as IDisposable;
                  if (idisp != null)
                  {
                    idisp.Dispose();
                  }
                  inputValue = new FwValue(newAngleValue);
                }
              }
            }
          }
          else if (FwUnit.enumDrawingUnits.kUnknown != drawUnits)
          {
            double drawValue = 0.0;
            if (inputValue.GetValue(ref drawValue))
            {
              // Drawing-unit values go through the shared FwConfigurator converter, so the result
              // depends on how that converter is set up.
              double newDocValue = FwConfigurator.GetInstance().UnitConverter.Convert(drawUnits, drawValue);
              if (newDocValue != 0.0 && drawValue != newDocValue)
              {
                IDisposable idisp = inputValue as IDisposable;
                if (idisp != null)
                {
                  idisp.Dispose();
                }
                inputValue = new FwValue(newDocValue);
              }
            }
          }
          else if (null != m_unit.ConversionBasedUnit)
          {
              // Reached when the unit is neither area nor volume and has no known angle or drawing
              // unit type, but does have a conversion-based unit.
              inputValue = this.ConvertConversionBased(inputValue);
          }
        }
      }
      return inputValue;
    }

    /// <summary>
    /// Handles four named cases by the lower-cased unit name: names starting with square inch or
    /// cubic inch, and exactly square foot/feet or cubic foot/feet. Each is converted from inch or
    /// foot area or volume by the shared converter and returned at once. Any other unit falls
    /// through to scaling by the conversion factor: input 2 with factor 3 gives a new FwValue of 6,
    /// while a factor of 1 gives 2 again and keeps the original object.
    /// </summary>
    private FwValue ConvertConversionBased(FwValue inputValue)
    {
      double inputVal = 0.0;
      double cVal = 0.0;
      FwNamedUnit cBasedUnit = m_unit.ConversionBasedUnit;

      if (cBasedUnit != null)
      {
        if (enumNamedUnitType.kIfcArea == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          string sSqInch = "square inch";
          // StartsWith also matches longer names such as square inches, whereas the foot cases
          // below need an exact name.
          if (unitname.StartsWith(sSqInch) && inputValue.GetValue(ref inputVal))
          {
            double d2 = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kInch, inputVal);

            if (d2 != 0.0 && inputVal != d2)
            {
              IDisposable idisp = inputValue as IDisposable;
              if (idisp != null)
              {
                idisp.Dispose();
              }
              inputValue = new FwValue(d2);
            }

            // Each early return keeps this instance alive through the conversion, like the
            // fall-through path at the end.
            GC.KeepAlive(this);
            return inputValue;
          }
        }

        if (enumNamedUnitType.kIfcArea == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if ((unitname.Equals("square foot") || unitname.Equals("square feet")) && inputValue.GetValue(ref inputVal))
          {
            double drawVal = FwConfigurator.GetInstance().UnitConverter.ConvertAreaValue(FwUnit.enumDrawingUnits.kFoot, inputVal);

            if (drawVal != 0.0 && inputVal != drawVal)
            {
              IDisposable idisp = inputValue as IDisposable;
              if (idisp != null)
              {
                idisp.Dispose();
              }
              inputValue = new FwValue(drawVal);
            }

            GC.KeepAlive(this);
            return inputValue;
          }
        }

        if (enumNamedUnitType.kIfcVolume == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if (unitname.StartsWith("cubic inch") && inputValue.GetValue(ref inputVal))
          {
            double volume = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kInch, inputVal);

            if (volume != 0.0 && inputVal != volume)
            {
              IDisposable idisp = inputValue as IDisposable;
              if (idisp != null)
              {
                idisp.Dispose();
              }
              inputValue = new FwValue(volume);
            }

            GC.KeepAlive(this);
            return inputValue;
          }
        }

        if (enumNamedUnitType.kIfcVolume == cBasedUnit.namedUnitType)
        {
          string unitname = this.m_unit.name.ToLower();
          if ((unitname.Equals("cubic foot") || unitname.Equals("cubic feet")) && inputValue.GetValue(ref inputVal))
          {
            double volume = FwConfigurator.GetInstance().UnitConverter.ConvertVolumeValue(FwUnit.enumDrawingUnits.kFoot, inputVal);

            if (volume != 0.0 && inputVal != volume)
            {
              IDisposable idisp = inputValue as IDisposable;
              if (idisp != null)
              {
                idisp.Dispose();
              }
              inputValue = new FwValue(volume);
            }

            GC.KeepAlive(this);
            return inputValue;
          }
        }
      }

      // A factor of 0.0, or a GetValue returning false for the factor or the input, leaves the
      // value unchanged.
      if (m_unit.ConversionBasedUnit.ConversionValue.GetValue(ref cVal) && inputValue.GetValue(ref inputVal) && cVal != 0.0)
      {
        double drawValue = inputVal * cVal;

        if (drawValue != 0.0 && inputVal != drawValue)
        {
          IDisposable idisp = inputValue as IDisposable;
          if (idisp != null)
          {
            idisp.Dispose();
          }
          inputValue = new FwValue(drawValue);
        }
      }
      GC.KeepAlive(this);

      return inputValue;
    }

    #region IDisposable, Dispose() methods implementation

    /// <summary>
    /// Dispose(true) releases the unit and items once and always disposes the base afterwards, even
    /// if releasing throws; Dispose(false) skips that cleanup and only forwards to the base.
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
