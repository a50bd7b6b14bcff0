/*
 * Serves as the root wrapper for the native prompt types, holding the native pointer that every
 * derived prompt recasts in its own GetImpObj. AppendTrailingSpace forwards to the native prompt.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrBase")]
  public class PromptBase : DisposableWrapper
  {
    internal unsafe AecUiPrBase* GetImpObj()
    {
      IntPtr unman = this.UnmanagedObject;
      void* ptr = unman.ToPointer();
      GC.KeepAlive (this);
      return ((AecUiPrBase*)(ptr));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal static Autodesk.Aec.ApplicationServices.Utility.PromptBase Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptBase (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptBase (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    public unsafe void AppendTrailingSpace()
    {
      ModuleMethods.appendTrailingSpace (this.GetImpObj());
      GC.KeepAlive (this);
    }
    
    /// <summary>
    /// Left empty, so releasing any prompt wrapper here never frees the native prompt, whatever
    /// autoDelete was; none of the derived prompts here override it.
    /// </summary>
    protected override void DeleteUnmanagedObject()
    {
    }
  }
}
