/*
 * Wraps a surface style that carries a colour set in managed code or is attached to a native IFC
 * object through a handle. It mirrors the curve style type member for member. The handle
 * constructor attaches the native object and reads its step line number. Dispose frees the owned
 * colour and then the native object, guarded so this runs once, and suppresses finalization.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork;

public partial class FwSurfaceStyle : IDisposable
{
    #region Members
    private FwColourRgb m_pColour;
    private unsafe OdDAIObject* m_pOdImp;
    private bool m_alreadyDisposed;
    private bool m_bIsRetrieved;
    private ulong m_stepId;
    #endregion

    public FwSurfaceStyle(FwSurfaceStyle obj)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        FwColourRgb colour = obj.m_pColour;
        // Only the colour is cloned, so each style disposes its own; the source's native object
        // and step id are not taken over.
        m_pColour = colour?.Clone();
        GC.KeepAlive(this);
    }

    public FwSurfaceStyle(FwColourRgb colour)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        // The colour passed in is owned from here on and is disposed with the style.
        m_pColour = colour;
    }

    public unsafe FwSurfaceStyle(OdDAIObjectId* hSurfaceStyle)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        OdNative.AttachObject(m_pOdImp, hSurfaceStyle);
        // The step id is read only in this constructor, after the native object is attached.
        m_stepId = GetOdIfcLineNumber();
    }

    private void OnDispose()
    {
        if (!m_alreadyDisposed)
        {
            Destroy();
            DeleteUnmanaged();
            m_alreadyDisposed = true;
        }
    }

    public virtual FwSurfaceStyle Clone()
    {
        FwSurfaceStyle result = new FwSurfaceStyle(this);
        return result;
    }

    public unsafe bool HasOdHandle()
    {
        bool result = OdNative.HasObject(m_pOdImp);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe OdDAIObjectId* GetOdIfcHandle(OdDAIObjectId* handle)
    {
        GetOdHandle(handle);
        return handle;
    }

    public bool HasOdIfcHandle() => HasOdHandle();

    #region Properties
    public FwColourRgb Colour => m_pColour;
    public bool IsRetrieved => m_bIsRetrieved;

    public ulong GetStepID() => m_stepId;
    #endregion
    protected unsafe void DeleteUnmanaged()
    {
        OdDAIObject* pOdImp = m_pOdImp;
        // The native object is destroyed before its memory is released; a null pointer skips both
        // steps.
        if (pOdImp != null)
        {
            OdNative.DestroyObject(pOdImp);
            OdNative.Delete(pOdImp, 16uL);
        }
        GC.KeepAlive(this);
    }

    private void Destroy()
    {
        FwColourRgb pColour = m_pColour;
        if (pColour != null)
        {
            pColour.Dispose();
            m_pColour = null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // With disposing false the call goes to OnFinalize instead of the colour and native
        // cleanup in OnDispose.
        if (disposing)
        {
            OnDispose();
            return;
        }
        OnFinalize();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
