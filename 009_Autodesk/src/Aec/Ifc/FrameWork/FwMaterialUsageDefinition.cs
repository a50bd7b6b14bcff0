/*
 * Abstract, disposable base for material usages that holds a pointer to a native usage
 * implementation, freed once on dispose. Generate works only when the native side reports no
 * handle, the reverse of the material definition's check. It records the logger's warning count
 * first, logs an empty-item warning if the count changed, and turns an FwException into an
 * FwObjectException naming this type. HasOdIfcHandle is internal so derived classes can make the
 * same check. A disposing Dispose frees the native object and suppresses finalization; otherwise
 * OnFinalize runs.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
public abstract partial class FwMaterialUsageDefinition: IDisposable
{
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmg", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
  [return: MarshalAs(UnmanagedType.U1)]
  private static extern bool NativeHasHandle(IntPtr _this);
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmi", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
  private static extern void NativeDestruct(IntPtr _this);
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="delete", ExactSpelling=true)]
  private static extern void NativeDelete(IntPtr pObject, ulong size);
  
  private unsafe OdIfcMaterialUsageDefinition* m_pOdUsageImp;
  private bool m_alreadyDisposed;
  private bool m_bIsRetrieved;
  private ulong m_stepId;
  public FwMaterialUsageDefinition() 
  {
    m_alreadyDisposed = false;
    m_bIsRetrieved = false;
    Initialize();
  }
  private void DisposeManaged()
  {
    if (!m_alreadyDisposed) {
      DeleteUnmanaged();
      m_alreadyDisposed = true;
    }
  }
  public virtual unsafe void Generate()
  {
    object[] warningArgs;
    object[] errorArgs;
    bool hasHandle;
    int warningCount;
    // The handle state is read through the native entry point using the raw pointer; KeepAlive
    // right after keeps this object, and so the pointer, alive until the call is done.
    hasHandle = NativeHasHandle((IntPtr) m_pOdUsageImp);
    GC.KeepAlive(this);
    if (!hasHandle)
    {
      warningCount = AppLogger.GetMessageStackWarningCount();
      try
      {
      }
      catch (FwException exception)
      {
        AppLogger.LogException(exception);
        errorArgs = new object[] { "FwMaterialUsageDefinition" };
        throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, errorArgs);
      }
      finally
      {
        // The count comparison is in the finally, so it runs whether the body completes or throws;
        // for example, a count of 3 before and 4 after logs one empty-item warning.
        if (warningCount != AppLogger.GetMessageStackWarningCount())
        {
          warningArgs = new object[] { "FwMaterialUsageDefinition" };
          AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, warningArgs));
        }
      }
      GC.KeepAlive(this);
    }
  }
  public bool IsRetrieved
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    get
    {
      return m_bIsRetrieved;
    }
  }
  public ulong GetStepID()
  {
    return m_stepId;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal unsafe bool HasOdIfcHandle()
  {
    bool hasHandle;
    hasHandle = NativeHasHandle((IntPtr) m_pOdUsageImp);
    GC.KeepAlive(this);
    return hasHandle;
  }
  protected unsafe void DeleteUnmanaged()
  {
    OdIfcMaterialUsageDefinition* pUsageImp;
    pUsageImp = m_pOdUsageImp;
    if (pUsageImp != null)
    {
      NativeDestruct((IntPtr) pUsageImp);
      NativeDelete((IntPtr) pUsageImp, 16UL);
    }
    // Cleared even when already null, so a later DisposeManaged or DeleteUnmanaged call finds null
    // and frees nothing.
    m_pOdUsageImp = null;
  }
  private void Destroy()
  {
  }
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      DisposeManaged();
    }
    else
    {
      OnFinalize();
    }
  }
  /// <summary>
  /// Suppresses finalization after the managed cleanup, so the runtime does not finalize an object
  /// already cleaned up.
  /// </summary>
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
}
