/*
 * Holds a named presentation style that wraps a curve style or a surface style, selected by its
 * style type. The colour constructor builds the inner style that matches the type and rejects any
 * other type. The copy constructor deep-clones whichever inner styles the source has. Generate and
 * the handle methods dispatch on the style type, and Colour prefers the curve style. A style
 * counts as handle-backed when the inner style of its type reports a native handle. Dispose frees
 * both inner styles once.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwPresentationStyle : IDisposable
{
    private string m_name;
    private FwCurveStyle m_pCurveStyle;
    private FwSurfaceStyle m_pSurfaceStyle;
    private enumPresentationStyleType m_kStyleType;
    private bool m_alreadyDisposed;
    private bool m_bIsRetrieved;
    
    public FwPresentationStyle(FwPresentationStyle obj)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        // Initialize runs before copying, so inner styles the source lacks stay null.
        Initialize();
        m_name = obj.m_name;
        m_kStyleType = obj.m_kStyleType;
        FwSurfaceStyle sname;
        FwCurveStyle pCurveStyle = obj.m_pCurveStyle;
        if (pCurveStyle != null)
            m_pCurveStyle = pCurveStyle.Clone();
        sname = obj.m_pSurfaceStyle;
        if (sname != null)
            m_pSurfaceStyle = sname.Clone();
        GC.KeepAlive(this);
    }

    public FwPresentationStyle(FwColourRgb colour, enumPresentationStyleType objType)
    {
        m_alreadyDisposed = false;
        m_bIsRetrieved = false;
        Initialize();
        m_kStyleType = objType;
        // kCurveStyleType hands the colour to a new curve style and kSurfaceStyleType hands it to
        // a surface style, which then owns it; any other type, including kUndefinedType, throws
        // FwException.
        switch (objType)
        {
        case enumPresentationStyleType.kCurveStyleType:
            m_pCurveStyle = new FwCurveStyle(colour);
            break;
        case enumPresentationStyleType.kSurfaceStyleType:
            m_pSurfaceStyle = new FwSurfaceStyle(colour);
            break;
        default:
            throw new FwException("FwPresentationStyle cannot have Constructor of kUndefinedType");
        }
    }
    
    
    private void OnDispose()
    {
        if (!m_alreadyDisposed)
        {
            // Destroy disposes both inner styles, and the flag then stops a later Dispose from
            // running it again.
            Destroy();
            if (!m_alreadyDisposed)
            {
                m_alreadyDisposed = true;
            }
            m_alreadyDisposed = true;
        }
    }

    public virtual FwPresentationStyle Clone()
    {
        FwPresentationStyle result = new FwPresentationStyle(this);
        return result;
    }

    public void Generate()
    {
        // Returns at once when the inner style already reports a native handle, so a handle-backed
        // style is not generated again.
        if (HasOdHandle())
        {
            return;
        }
        // The warning count is taken before generating so that the finally can tell whether the
        // inner style logged new warnings, and logs an empty-item warning if it did.
        int messageStackWarningCount = AppLogger.GetMessageStackWarningCount();
        try
        {
            // Any type other than kCurveStyleType, including kUndefinedType, goes to the surface
            // style.
            switch (m_kStyleType)
            {
                case enumPresentationStyleType.kCurveStyleType:
                    m_pCurveStyle.Generate();
                    break;
                default:
                    m_pSurfaceStyle.Generate();
                    break;
            }
        }
        catch (FwException e)
        {
            // An FwException from the inner style is logged and rethrown as an FwObjectException
            // with the generate-failed code. The warning check in the finally still runs after the
            // rethrow.
            AppLogger.LogException(e);
            object[] errorArguments = new object[1];
            errorArguments[0] = "FwMaterial";
            throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, errorArguments);
        }
        finally
        {
            if (messageStackWarningCount != AppLogger.GetMessageStackWarningCount())
            {
                object[] warningArguments = new object[1];
                warningArguments[0] = "FwMaterial";
                AppLogger.LogWarning(Utils.GetMessageFromCode(IfcMessageCodes.MsgEmptyItemWarning, warningArguments));
            }
        }
        GC.KeepAlive(this);
    }

    #region Properties
    public string Name
    {
        get
        {
            return m_name;
        }
        set
        {
            m_name = value;
        }
    }
    
    public FwColourRgb Colour
    {
        get
        {
            FwSurfaceStyle pSurfaceStyle;
            // The curve style's colour is taken first, then the surface style's, and null is
            // returned when neither exists. The colour stays owned by the inner style.
            FwCurveStyle pCurveStyle = m_pCurveStyle;
            if (pCurveStyle != null)
            {
                FwColourRgb result2 = pCurveStyle.Colour;
                GC.KeepAlive(this);
                return result2;
            }
            pSurfaceStyle = m_pSurfaceStyle;
            if (pSurfaceStyle != null)
            {
                FwColourRgb result = pSurfaceStyle.Colour;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return default;
        }
    }
    
    public enumPresentationStyleType PresentationType
    {
        get
        {
            return m_kStyleType;
        }
        set
        {
            // Setting the type changes which inner style Generate and the handle methods use; the
            // inner styles themselves are left as they are.
            m_kStyleType = value;
        }
    }
        
    public bool IsRetrieved => m_bIsRetrieved;
    #endregion

    public unsafe OdDAIObjectId* GetOdHandle(OdDAIObjectId* handle)
    {
        // Fills the given handle from the inner style that matches the type and has a handle, and
        // returns the same pointer; otherwise it throws, so callers check HasOdHandle first.
        if (m_kStyleType == enumPresentationStyleType.kCurveStyleType && m_pCurveStyle.HasOdHandle())
        {
            m_pCurveStyle.GetOdHandle(handle);
            GC.KeepAlive(this);
            return handle;
        }
        if (m_kStyleType == enumPresentationStyleType.kSurfaceStyleType && m_pSurfaceStyle.HasOdHandle())
        {
            m_pSurfaceStyle.GetOdHandle(handle);
            GC.KeepAlive(this);
            return handle;
        }
        throw new FwException("Always use HasOdHandle to check for handle first before calling GetHandle method");
    }

    public unsafe bool HasOdHandle()
    {
        // The result is true only when the type is curve or surface and the matching inner style
        // reports a handle; kUndefinedType gives false.
        if (m_kStyleType == enumPresentationStyleType.kCurveStyleType && m_pCurveStyle.HasOdHandle())
        {
            GC.KeepAlive(this);
            return true;
        }
        if (m_kStyleType == enumPresentationStyleType.kSurfaceStyleType && m_pSurfaceStyle.HasOdHandle())
        {
            GC.KeepAlive(this);
            return true;
        }
        return false;
    }

    public unsafe OdDAIObjectId* GetOdIfcHandle(OdDAIObjectId* handle)
    {
        GetOdHandle(handle);
        return handle;
    }

    public bool HasOdIfcHandle() => HasOdHandle();

    private void OnFinalize()
    {
        // The finalizer path only sets the flag and frees nothing.
        if (!m_alreadyDisposed)
        {
            m_alreadyDisposed = true;
        }
    }

    private void Destroy()
    {
        FwSurfaceStyle pSurfaceStyle;
        FwCurveStyle pCurveStyle = m_pCurveStyle;
        if (pCurveStyle != null)
        {
            pCurveStyle.Dispose();
            m_pCurveStyle = null;
        }
        pSurfaceStyle = m_pSurfaceStyle;
        if (pSurfaceStyle != null)
        {
            pSurfaceStyle.Dispose();
            m_pSurfaceStyle = null;
        }
    }


    private void Initialize()
    {
        // Starts with an empty name, kUndefinedType and no inner styles; the constructors then
        // overwrite the fields they need.
        m_name = string.Empty;
        m_kStyleType = enumPresentationStyleType.kUndefinedType;
        m_pCurveStyle = null;
        m_pSurfaceStyle = null;
    }
        
    protected virtual void Dispose(bool disposing)
    {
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
