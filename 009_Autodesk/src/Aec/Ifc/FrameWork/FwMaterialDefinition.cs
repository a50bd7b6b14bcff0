/*
 * Abstract, disposable base for material definitions that keeps a pointer to a native
 * implementation object, reached through three native library entry points. HasOdIfcHandle and
 * Generate ask the native side whether a handle is set, and Generate goes ahead only when one is.
 * Generate compares the logger's warning count before and after its work, logs an empty-item
 * warning if the count changed, and turns an FwException into an FwObjectException. Dispose(true)
 * frees the native object once through DeleteUnmanaged and suppresses finalization; a
 * non-disposing call goes to OnFinalize.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
public abstract partial class FwMaterialDefinition: IDisposable
{
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmg", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
  [return: MarshalAs(UnmanagedType.U1)]
  private static extern bool NativeHasHandle(IntPtr _this);
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="gmi", CallingConvention=CallingConvention.ThisCall, ExactSpelling=true)]
  private static extern void NativeDestruct(IntPtr _this);
  [DllImport("AecIfcFrameworkCpp.dll", EntryPoint="delete", ExactSpelling=true)]
  private static extern void NativeDelete(IntPtr pObject, ulong size);
  
  /// <summary>
  /// Owned native pointer; DeleteUnmanaged destroys and frees it, then sets it to null so repeated
  /// calls do nothing.
  /// </summary>
  private unsafe OdIfcMaterialDefinition* m_pOdImp;
  private bool m_alreadyDisposed;
  private bool m_bIsRetrieved;
  private ulong m_stepId;
  public FwMaterialDefinition() 
  {
    m_alreadyDisposed = false;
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
    hasHandle = NativeHasHandle((IntPtr) m_pOdImp);
    // Keeps this object reachable until the native call has returned, so it cannot be collected
    // while the call still uses its pointer.
    GC.KeepAlive(this);
    if (hasHandle)
    {
      warningCount = AppLogger.GetMessageStackWarningCount();
      try
      {
      }
      catch (FwException exception)
      {
        AppLogger.LogException(exception);
        errorArgs = new object[] { "FwMaterialDefinition" };
        throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, errorArgs);
      }
      finally
      {
        if (warningCount != AppLogger.GetMessageStackWarningCount())
        {
          warningArgs = new object[] { "FwMaterialDefinition" };
          AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, warningArgs));
        }
      }
      GC.KeepAlive(this);
    }
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public unsafe bool HasOdIfcHandle()
  {
    bool hasHandle;
    hasHandle = NativeHasHandle((IntPtr) m_pOdImp);
    GC.KeepAlive(this);
    return hasHandle;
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
  protected unsafe void DeleteUnmanaged()
  {
    OdIfcMaterialDefinition* pImp;
    pImp = m_pOdImp;
    if (pImp != null)
    {
      NativeDestruct((IntPtr) pImp);
      // The native destructor runs before the memory is released with the given size.
      NativeDelete((IntPtr) pImp, 16UL);
    }
    m_pOdImp = null;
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
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
}
