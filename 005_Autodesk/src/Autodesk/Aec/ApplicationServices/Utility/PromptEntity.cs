/*
 * Wraps a native entity selection prompt. Callers can restrict which object classes may be picked,
 * filter objects on locked layers, accept an empty answer and turn on short error messages. Adding
 * a class and setting the locked-layer filter report native failure through Interop.Check; the
 * other setters do not check a result.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecUiPrEntity")]
  public class PromptEntity : PromptBase
  {
    internal new unsafe AecUiPrEntity* GetImpObj()
    {
      return ((AecUiPrEntity*)(base.GetImpObj()));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal new static Autodesk.Aec.ApplicationServices.Utility.PromptEntity Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.PromptEntity (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal PromptEntity (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    /// <summary>
    /// Each call adds one class; a null classType becomes a null native pointer, and doIsATest is
    /// passed along for the native side to apply.
    /// </summary>
    public unsafe void AddAllowedClass(RXClass classType, bool doIsATest)
    {
      AecUiPrEntity* thisCPtr = this.GetImpObj();
      AcRxClass* classTypeCPtr;
      if ((classType != null))
      {
        IntPtr classType__ = classType.UnmanagedObject;
        classTypeCPtr = ((AcRxClass*)(classType__.ToPointer()));
      }
      else
      {
        classTypeCPtr = ((AcRxClass*)(0));
      }
      Interop.Check(ModuleMethods.addClass (thisCPtr, classTypeCPtr, doIsATest));
      GC.KeepAlive (this);
    }
    
    [Category("Miscellaneous")]
    public unsafe bool FilterLockedLayers
    {
      get
      {
        bool ret_ = ModuleMethods.getFilterLockedLayers (this.GetImpObj());
        GC.KeepAlive (this);
        return ret_;
      }
      set
      {
        // Only the setter goes through Interop.Check, so a rejected value throws, while the getter
        // just returns the native flag.
        Autodesk.AutoCAD.Runtime.Interop.Check(ModuleMethods.setFilterLockedLayers (this.GetImpObj(), value));
        GC.KeepAlive (this);
      }
    }
    
    public unsafe void SetAllowNone(bool value)
    {
      ModuleMethods.allowNone (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
    
    public unsafe void SetUseShortErrorMessage(bool value)
    {
      ModuleMethods.setUseShortErrorMessage (this.GetImpObj(), value);
      GC.KeepAlive (this);
    }
  }
}
