/*
 * Wraps a native angle prompt, reached through the pointer kept by PromptBase and recast to the
 * angle type. The setters configure the prompt before use: its angle type, allowed range, base
 * point, dashed line, unit, precision and whether an empty answer is accepted. Value reads back
 * the angle the native prompt holds.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrAngle")]
  public class PromptAngle : PromptBase
  {
    /// <summary>
    /// Hides the base GetImpObj with new and casts its pointer without a check, so the native
    /// object must truly be an angle prompt.
    /// </summary>
    internal new unsafe AecUiPrAngle* GetImpObj()
    {
      return ((AecUiPrAngle*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptAngle Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptAngle (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptAngle (IntPtr unmanagedPointer, bool autoDelete) : 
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
    
    public unsafe void SetAngleType(AngleType newType)
    {
      // The managed AngleType is cast by numeric value to the native nested enum, so both must
      // keep the same member values.
      ModuleMethods.setAngleType (this.GetImpObj(), ((AecUiPrAngle.AngleType)(newType)));
      GC.KeepAlive (this);
    }
    
    public unsafe void SetRange(double minValue, double maxValue)
    {
      ModuleMethods.setRange (this.GetImpObj(), minValue, maxValue);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUsebasePoint(bool value)
    {
      ModuleMethods.setUseBasePoint (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUseDashedLine(bool value)
    {
      ModuleMethods.setUseDashedLine (this.GetImpObj(), value);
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
    
    public unsafe void SetAllowNone(bool value)
    {
      ModuleMethods.allowNone (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
  }
}
