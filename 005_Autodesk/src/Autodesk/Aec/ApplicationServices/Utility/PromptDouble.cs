/*
 * Wraps a native numeric prompt for a plain double value, with setters for its number type, range,
 * unit, precision and a separately switched safeguard range, and Value to read the result. Each
 * setter forwards its arguments unchanged through the recast pointer and keeps the wrapper alive
 * until the native call returns.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrDouble")]
  public class PromptDouble : PromptBase
  {
    /// <summary>
    /// Recasts the PromptBase pointer to the double prompt type without a check.
    /// </summary>
    internal new unsafe AecUiPrDouble* GetImpObj()
    {
      return ((AecUiPrDouble*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptDouble Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptDouble (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptDouble (IntPtr unmanagedPointer, bool autoDelete) : 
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
    
    public unsafe void SetDoubleType(DoubleType newType)
    {
      // DoubleType is cast by numeric value to the native nested enum, so their members must stay
      // aligned.
      ModuleMethods.setDoubleType (this.GetImpObj(), ((AecUiPrDouble.DoubleType)(newType)));
      GC.KeepAlive (this);
    }
    
    public unsafe void SetRange(double minValue, double maxValue)
    {
      ModuleMethods.setRange (this.GetImpObj(), minValue, maxValue);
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
    
    /// <summary>
    /// Sets only the safeguard bounds; SetUseSafeGuard turns their use on or off.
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
