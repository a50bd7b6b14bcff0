/*
 * Holds a cone-like solid as a bottom ellipse, a height and a scale that sizes the top ellipse
 * relative to the bottom. Three constructors fill it. One deep-copies another cone, one attaches
 * to a handle and leaves the fields at their zeroed defaults, and one takes the pieces directly
 * and owns the given ellipse from then on. Disposal goes through Dispose(bool), which frees the
 * ellipse once through OnDispose and then hands off to the base class, so owned parts go before
 * the base state. Clone builds through the copy constructor, so subclasses override Clone to keep
 * their own type.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwCone : FwPrimitiveSolid
{
    protected FwEllipse m_bottomEllipse;
    protected double m_scale;
    protected double m_height;
    private bool m_alreadyDisposed;

    #region Constructors
    /// <summary>
    /// The bottom ellipse is deep-cloned so each cone disposes its own; a source with no ellipse,
    /// such as a cone loaded from a handle, gives a copy with none.
    /// </summary>
    public FwCone(FwCone obj) : base(obj)
    {
        m_alreadyDisposed = false;
        // If any step throws, constructed stays false and the finally disposes the base part, so a
        // half-built cone releases what the base constructor set up.
        bool constructed = false;

        try
        {
            // Initialize zeroes all three fields first, so a source without an ellipse leaves this
            // copy with null rather than a shared reference.
            Initialize();
            m_height = obj.m_height;
            FwEllipse bottomEllipse = obj.m_bottomEllipse;
            if (bottomEllipse != null)
                m_bottomEllipse = (FwEllipse)bottomEllipse.Clone();
            m_scale = obj.m_scale;
            GC.KeepAlive(this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwCone(OdDAIObjectId* hOdCone) : base(hOdCone)
    {
        bool constructed = false;

        try
        {
            Initialize();
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public FwCone(FwCoordinate position, double height, FwEllipse bottomEllipse, double scale) : base(position)
    {
        m_alreadyDisposed = false;
        bool constructed = false;

        try
        {
            Initialize();
            m_height = height;
            // The ellipse is stored as given, not copied, and Destroy disposes it later, so the
            // caller must not dispose it or hand it to another cone.
            m_bottomEllipse = bottomEllipse;
            m_scale = scale;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }
    #endregion

    /// <summary>
    /// The flag makes a repeated Dispose free the ellipse only once.
    /// </summary>
    private void OnDispose()
    {
        if (!m_alreadyDisposed)
        {
            Destroy();
            m_alreadyDisposed = true;
        }
    }

    #region Methods
    public override FwGeometry Clone()
    {
        FwCone result = new FwCone(this);
        return result;
    }

    public override void Retrieve()
    {
        // Retrieval runs in the base only on the first call; later calls return at once.
        if (!IsRetrieved)
        {
            base.Retrieve();
        }
    }

    public override void Generate()
    {}
    #endregion
    #region Properties
    public FwEllipse BottomEllipse => m_bottomEllipse;
    
    public FwEllipse TopEllipse
    {
        get
        {
            // A new ellipse is built on every call at the bottom ellipse's position, with both
            // semi-axes multiplied by the scale. For example, semi-axes 2 and 1 with scale 0.5
            // give a top of 1 by 0.5. It throws when there is no bottom ellipse, as after the
            // handle constructor.
            double semiAxis = m_bottomEllipse.SemiAxis1;
            double scale = m_scale;
            double semiAxis2 = m_bottomEllipse.SemiAxis2;
            double value = m_scale;
            return new FwEllipse(m_bottomEllipse.Position, semiAxis * scale, semiAxis2 * value);
        }
    }
    
    public double Scale => m_scale;
    
    public double Height => m_height;
    #endregion

    private void Initialize()
    {
        m_height = 0.0;
        m_bottomEllipse = null;
        m_scale = 0.0;
    }

    private void Destroy()
    {
        FwEllipse bottomEllipse = m_bottomEllipse;
        if (bottomEllipse != null)
        {
            bottomEllipse.Dispose();
            m_bottomEllipse = null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The finally disposes the base part even if OnDispose throws, and the return skips
            // the base.Dispose(false) call below.
            try
            {
                OnDispose();
                return;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        base.Dispose(false);
    }
}
