/*
 * Wraps a native corner prompt and lets callers turn its dashed line on or off and set the
 * limits-check flag; both setters forward straight to the native object through the recast
 * pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrCorner")]
  public class PromptCorner : PromptBase
  {
    /// <summary>
    /// Casts the PromptBase pointer to the corner type without a check, relying on the wrapper
    /// having been made over a corner prompt.
    /// </summary>
    internal new unsafe AecUiPrCorner* GetImpObj()
    {
      return ((AecUiPrCorner*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptCorner Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptCorner (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptCorner (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    public unsafe void SetUseDashedLine(bool value)
    {
      ModuleMethods.setUseDashedLine (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetNoLimitsCheck(bool noCheck)
    {
      ModuleMethods.setNoLimitsCheck (this.GetImpObj(), noCheck);
      GC.KeepAlive (this);
    }
  }
}
