/*
 * Wraps the native default angle prompt; it adds no members and reuses every PromptAngle setter
 * and Value through a pointer recast to its own native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrAngleDef")]
  public class PromptAngleDefault : PromptAngle
  {
    /// <summary>
    /// Builds on PromptAngle.GetImpObj, so the pointer is cast through both the base and angle
    /// types before this final cast.
    /// </summary>
    internal new unsafe AecUiPrAngleDef* GetImpObj()
    {
      return ((AecUiPrAngleDef*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptAngleDefault Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptAngleDefault (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptAngleDefault (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
  }
}
