/*
 * Wraps a native cloning helper so managed code can copy objects between two drawing databases and
 * tune how the copy behaves. Callers set the option properties, each of which forwards straight to
 * the native object, and then call Clone. Clone turns every managed argument into its native
 * pointer and reports a native failure as an exception. Every member fetches the native pointer
 * through GetImpObj and ends with GC.KeepAlive, so the wrapper stays reachable until the native
 * call has returned. DeleteUnmanagedObject runs the native destroy and delete calls when the
 * wrapper is released.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System.ComponentModel;

namespace Autodesk.Aec.ApplicationServices.Utility
{
  [Wrapper("AecCloningHelper")]
  public class CloningHelper : DisposableWrapper
  {
    /// <summary>
    /// Reads the native pointer held by DisposableWrapper and reinterprets it as the helper type;
    /// the cast does no type check, so the wrapper must have been created over a real helper
    /// object.
    /// </summary>
    internal unsafe AecCloningHelper* GetImpObj()
    {
      IntPtr unman = this.UnmanagedObject;
      void* ptr = unman.ToPointer();
      GC.KeepAlive (this);
      return ((AecCloningHelper*)(ptr));
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    internal static Autodesk.Aec.ApplicationServices.Utility.CloningHelper Create (IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Autodesk.Aec.ApplicationServices.Utility.CloningHelper (unmanagedPointer, autoDelete);
    }
    
    ///<summary>
    /// INTERNAL USE: Creates wrapper.
    ///</summary>
    protected internal CloningHelper (IntPtr unmanagedPointer, bool autoDelete) : 
            base(unmanagedPointer, autoDelete)
    {
    }
    
    /// <summary>
    /// Each null argument is passed to the native clone as a null pointer rather than rejected
    /// here, so what a null database or ID set means is decided natively; rxClass and doIsATest are
    /// handed on unchanged with the ID set.
    /// </summary>
    public unsafe void Clone(Database sourceDb, Database destinationDb, ObjectIdCollection cloneIdSet, RXClass rxClass, bool doIsATest)
    {
      AecCloningHelper* thisCPtr = this.GetImpObj();
      AcDbDatabase* sourceDbCPtr;
      AcDbDatabase* destinationDbCPtr;
      AcDbObjectIdArray* cloneIdSetCPtr;
      AcRxClass* rxClassCPtr;
      if ((rxClass != null))
      {
        IntPtr rxClass__ = rxClass.UnmanagedObject;
        rxClassCPtr = ((AcRxClass*)(rxClass__.ToPointer()));
      }
      else
      {
        rxClassCPtr = ((AcRxClass*)(0));
      }

      if ((cloneIdSet != null))
      {
        IntPtr cloneIdSet__ = cloneIdSet.UnmanagedObject;
        cloneIdSetCPtr = ((AcDbObjectIdArray*)(cloneIdSet__.ToPointer()));
      }
      else
      {
        cloneIdSetCPtr = ((AcDbObjectIdArray*)(0));
      }

      if ((destinationDb != null))
      {
        IntPtr destinationDb__ = destinationDb.UnmanagedObject;
        destinationDbCPtr = ((AcDbDatabase*)(destinationDb__.ToPointer()));
      }
      else
      {
        destinationDbCPtr = ((AcDbDatabase*)(0));
      }

      if ((sourceDb != null))
      {
        IntPtr sourceDb__ = sourceDb.UnmanagedObject;
        sourceDbCPtr = ((AcDbDatabase*)(sourceDb__.ToPointer()));
      }
      else
      {
        sourceDbCPtr = ((AcDbDatabase*)(0));
      }

      // Interop.Check raises an exception when the native status reports failure, so Clone does
      // not return quietly after a failed copy.
      Interop.Check(ModuleMethods.clone (thisCPtr, sourceDbCPtr, destinationDbCPtr, cloneIdSetCPtr, rxClassCPtr, doIsATest));
      GC.KeepAlive (this);
    }
    
    [Category("CloningHelper")]
    public unsafe bool UseTransactions
    {
      get
      {
        bool ret_ = ModuleMethods.useTransactions (this.GetImpObj());
        GC.KeepAlive (this);
        return ret_;
      }
      set
      {
        ModuleMethods.setUseTransactions (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
    
    [Category("CloningHelper")]
    public unsafe bool OverwriteDependentAutoCADObjects
    {
      get
      {
        bool ret_ = ModuleMethods.overwriteDependentAutoCADObjects (this.GetImpObj());
        GC.KeepAlive (this);
        return ret_;
      }
      set
      {
        ModuleMethods.setOverwriteDependentAutoCADObjects (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
    
    [Category("CloningHelper")]
    public unsafe bool IncludeDefaultDisplaySystem
    {
      get
      {
        bool ret_ = ModuleMethods.includeDefaultDisplaySystem (this.GetImpObj());
        GC.KeepAlive (this);
        return ret_;
      }
      set
      {
        ModuleMethods.setIncludeDefaultDisplaySystem (this.GetImpObj(), value);
        GC.KeepAlive (this);
      }
    }
    
    [Category("CloningHelper")]
    public unsafe Autodesk.Aec.ApplicationServices.Utility.DictionaryRecordMergeBehavior MergeType
    {
      get
      {
        // The native and managed merge enums are converted by numeric value in both directions, so
        // their members must keep matching underlying values.
        global::Aec.DictRecordMergeBehavior ret_ = ModuleMethods.getMergeType (this.GetImpObj());
        GC.KeepAlive (this);
        return ((Autodesk.Aec.ApplicationServices.Utility.DictionaryRecordMergeBehavior)(ret_));
      }
      set
      {
        ModuleMethods.setMergeType (this.GetImpObj(), ((global::Aec.DictRecordMergeBehavior)(value)));
        GC.KeepAlive (this);
      }
    }
    
    protected override unsafe void DeleteUnmanagedObject()
    {
      AecCloningHelper* thisCPtr = this.GetImpObj();
      // A null pointer skips both native calls; otherwise destroy always runs before delete.
      if ((thisCPtr != null))
      {
        ModuleMethods.destroy (thisCPtr);
        ModuleMethods.delete(thisCPtr, 8);
      }
      GC.KeepAlive (this);
    }
  }
}
