/*
 * Holds an optional colour for general presentation and owns it. Dispose frees the colour once and
 * clears the field.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwGeneralPresentation : IDisposable
{
    private FwColourRgb m_colour;
    private bool m_alreadyDisposed;
    
    public FwGeneralPresentation(FwColourRgb colour)
    {
        m_alreadyDisposed = false;
        // The colour passed in is owned and is disposed with this object.
        m_colour = colour;
    }


    public FwGeneralPresentation()
    {
        m_alreadyDisposed = false;
        m_colour = null;
    }
    
    private void OnDispose()
    {
        if (!m_alreadyDisposed)
        {
            Destroy();
            m_alreadyDisposed = true;
        }
    }

	public FwColourRgb Colour
    {
        get
        {
            return m_colour;
        }
        set
        {
            // Setting replaces only the reference; at disposal the object disposes whichever
            // colour it holds then.
            m_colour = value;
        }
    }
	

	private void Initialize() => m_colour = null;


    private void Destroy()
    {
        FwColourRgb colour = m_colour;
        if (colour != null)
        {
            colour.Dispose();
            m_colour = null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // With disposing false nothing runs, so the colour is only freed through Dispose().
        if (disposing)
            OnDispose();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
