/*
 * Wraps the native default distance prompt; it adds no members of its own and reuses every
 * PromptDistance setter and Value through a pointer recast to its native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrDistDef")]
  public class PromptDistanceDefault : PromptDistance
  {
    /// <summary>
    /// Calls PromptDistance.GetImpObj, which in turn casts the PromptBase pointer, then narrows it
    /// once more without a check.
    /// </summary>
    internal new unsafe AecUiPrDistDef* GetImpObj()
    {
      return ((AecUiPrDistDef*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptDistanceDefault Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptDistanceDefault (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptDistanceDefault (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
  }
}
