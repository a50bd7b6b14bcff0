/*
 * Wraps the native default double prompt and adds no members, reusing PromptDouble's setters and
 * Value through a pointer recast to its own native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrDoubleDef")]
  public class PromptDoubleDefault : PromptDouble
  {
    internal new unsafe AecUiPrDoubleDef* GetImpObj()
    {
      return ((AecUiPrDoubleDef*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptDoubleDefault Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptDoubleDefault (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected PromptDoubleDefault (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
  }
}
