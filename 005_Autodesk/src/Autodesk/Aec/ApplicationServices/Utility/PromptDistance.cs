/*
 * Wraps a native distance prompt and configures it before use. The settings cover its distance
 * type, an allowed range or a single limit, base point and dashed line display, 2D-only input,
 * unit, precision and empty input. A safeguard range is switched on separately. Every setter
 * forwards its arguments unchanged through the recast pointer, and Value reads back the distance
 * the native prompt holds.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrDist")]
  public class PromptDistance : PromptBase
  {
    internal new unsafe AecUiPrDist* GetImpObj()
    {
      return ((AecUiPrDist*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptDistance Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptDistance (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptDistance (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    [Category("Miscellaneous")]
    public unsafe double Value
    {
      get
      {
        double ret_ = ModuleMethods.getValue (this.GetImpObj());
        GC.KeepAlive (this);
        return ret_;
      }
    }
    
    public unsafe void SetDistanceType(DistanceType newType)
    {
      // The managed DistanceType is cast by numeric value to the native DistType enum, so the two
      // must keep matching member values.
      ModuleMethods.setDistanceType (this.GetImpObj(), ((AecUiPrDist.DistType)(newType)));
      GC.KeepAlive (this);
    }
    
    public unsafe void SetRange(double minValue, double maxValue)
    {
      ModuleMethods.setRange (this.GetImpObj(), minValue, maxValue);
      GC.KeepAlive (this);
    }
    
    /// <summary>
    /// Takes a single value, unlike SetRange, and goes to a different native call, setLimit.
    /// </summary>
    public unsafe void SetLimit(double limit)
    {
      ModuleMethods.setLimit (this.GetImpObj(), limit);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUseBasePoint(bool value)
    {
      ModuleMethods.setUseBasePoint (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUseDashedLine(bool value)
    {
      ModuleMethods.setUseDashedLine (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
    
    public unsafe void Set2dOnly(bool only2d)
    {
      ModuleMethods.set2dOnly (this.GetImpObj(), only2d);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUnit(int unit)
    {
      ModuleMethods.setUnit (this.GetImpObj(), unit);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetPrecision(int precision)
    {
      ModuleMethods.setPrecision (this.GetImpObj(), precision);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetAllowNone(bool allowIt)
    {
      ModuleMethods.allowNone (this.GetImpObj(), allowIt);
      GC.KeepAlive (this);
    }
    
    /// <summary>
    /// Sets only the safeguard bounds; whether they are used is set separately through
    /// SetUseSafeGuard, and both values go to native code without being compared here.
    /// </summary>
    public unsafe void SetSafeGuardRange(double safeMin, double safeMax)
    {
      ModuleMethods.setSafeGuardRange (this.GetImpObj(), safeMin, safeMax);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUseSafeGuard(bool value)
    {
      ModuleMethods.setUseSafeGuard (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
  }
}
