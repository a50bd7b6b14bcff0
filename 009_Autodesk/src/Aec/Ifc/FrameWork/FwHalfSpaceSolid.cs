/*
 * Models a half-space solid as a base surface plus an agreement flag, and owns the surface.
 * Constructors deep-copy another solid, attach to a handle with no surface, or take the surface
 * and flag directly. Dispose(bool) frees the surface once through OnDispose and then always hands
 * off to the base class. Clone builds through the copy constructor, so subclasses override it to
 * keep their type.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwHalfSpaceSolid : FwSolid
{
    protected FwSurface m_baseSurface;
    protected bool m_agreement;
    private bool m_alreadyDisposed;
    
    /// <summary>
    /// The base surface is deep-cloned; a source without one, such as a solid loaded from a handle,
    /// gives a copy without one.
    /// </summary>
    public FwHalfSpaceSolid(FwHalfSpaceSolid obj) : base(obj)
    {
        m_alreadyDisposed = false;
        bool constructed = false;

        try
        {
            // The type set by the base copy is overwritten here, and subclasses overwrite it again
            // in their own constructors.
            GeometryType = enumGeoType.kHalfSpaceSolid;
            m_baseSurface = null;
            FwSurface baseSurface = obj.m_baseSurface;
            // The surface is cloned through its own Clone and cast back, so each solid disposes a
            // separate surface.
            if (baseSurface != null)
                m_baseSurface = (FwSurface)baseSurface.Clone();
            m_agreement = obj.m_agreement;
            GC.KeepAlive(this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwHalfSpaceSolid(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kHalfSpaceSolid;
            m_baseSurface = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    /// <summary>
    /// This constructor runs the parameterless base constructor. The surface is stored, not copied,
    /// and is disposed with the solid, so the caller must not dispose it.
    /// </summary>
    public FwHalfSpaceSolid(FwSurface baseSurface, bool agreement)
    {
        m_alreadyDisposed = false;
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kHalfSpaceSolid;
            m_baseSurface = baseSurface;
            m_agreement = agreement;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    /// <summary>
    /// The flag makes a second Dispose skip freeing the surface.
    /// </summary>
    private void OnDispose()
    {
        if (!m_alreadyDisposed)
        {
            Destroy();
            m_alreadyDisposed = true;
        }
    }

    public override FwGeometry Clone()
    {
        FwHalfSpaceSolid result = new FwHalfSpaceSolid(this);
        return result;
    }

    #region Properties
    public FwSurface BaseSurface => m_baseSurface;
    public bool Agreement => m_agreement;
    #endregion

    private void Initialize()
    {
        GeometryType = enumGeoType.kHalfSpaceSolid;
        m_baseSurface = null;
    }

    private void Destroy()
    {
        FwSurface baseSurface = m_baseSurface;
        if (baseSurface != null)
        {
            baseSurface.Dispose();
            m_baseSurface = null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The owned surface is freed first, and then the base part in the finally, so base
            // cleanup runs even if disposing the surface throws.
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
