/*
 * Wraps one native keyword entry and exposes its three text forms plus visible, enabled and
 * default flags. The string getters copy native text into new managed strings. The flag getters
 * and setters read and write the native entry directly, so a change made here is seen by the array
 * that holds it. Each accessor ends with GC.KeepAlive so the wrapper cannot be collected while the
 * native call runs.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecKeywordInfo")]
  public class KeywordInfo : DisposableWrapper
  {
    internal unsafe AecKeywordInfo* GetImpObj()
    {
      IntPtr unman = this.UnmanagedObject;
      void* ptr = unman.ToPointer();
      GC.KeepAlive (this);
      return ((AecKeywordInfo*)(ptr));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal static Autodesk.Aec.ApplicationServices.Utility.KeywordInfo Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.KeywordInfo (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    public KeywordInfo (System.IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    [Category("Miscellaneous")]
    public unsafe string LocalKeyword
    {
      get
      {
        // The native text is fetched through getLocalKeyword and getString, and the string
        // constructor copies it, so the result stays valid after the native entry changes.
        string ret_ = new string (ModuleMethods.getString (ModuleMethods.getLocalKeyword (this.GetImpObj())));
        GC.KeepAlive (this);
        return ret_;
      }
    }
    
    [Category("Miscellaneous")]
    public unsafe string GlobalKeyword
    {
      get
      {
        string ret_ = new string (ModuleMethods.getString (ModuleMethods.getGlobalKeyword (this.GetImpObj())));
        GC.KeepAlive (this);
        return ret_;
      }
    }
    
    [Category("Miscellaneous")]
    public unsafe string OptionString
    {
      get
      {
        string ret_ = new string (ModuleMethods.getString (ModuleMethods.getOptionString (this.GetImpObj())));
        GC.KeepAlive (this);
        return ret_;
      }
    }
    
    [Category("Miscellaneous")]
    public unsafe bool IsVisible
    {
      get
      {
        bool __ret = ModuleMethods.getIsVisible (this.GetImpObj());
        GC.KeepAlive (this);
        return __ret;
      }
      set
      {
        // Setting a flag here touches only this entry; KeywordCollection.SetVisible changes a
        // range of entries in one native call.
        ModuleMethods.setIsVisible (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
    
    [Category("Miscellaneous")]
    public unsafe bool IsEnabled
    {
      get
      {
        bool __ret = ModuleMethods.getIsEnabled (this.GetImpObj());
        GC.KeepAlive (this);
        return __ret;
      }
      set
      {
        ModuleMethods.setIsEnabled (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
    
    [Category("Miscellaneous")]
    public unsafe bool IsDefault
    {
      get
      {
        bool __ret = ModuleMethods.getIsDefault (this.GetImpObj());
        GC.KeepAlive (this);
        return __ret;
      }
      set
      {
        ModuleMethods.setIsDefault (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
  }
}
