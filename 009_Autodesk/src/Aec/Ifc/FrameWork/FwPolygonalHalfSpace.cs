/*
 * Extends the half-space solid with a boundary curve and its own position, both owned and disposed
 * with it. Constructors deep-copy, attach to a handle, or take the parts directly. Each calls
 * Initialize first to set the geometry type and clear both fields. Dispose frees the boundary and
 * position once, and then the base class frees the base surface. ValidateData requires a boundary
 * of dimension 2 that is an IFC composite curve or polyline.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwPolygonalHalfSpace : FwHalfSpaceSolid
{
    private FwCurve m_boundary;
    private FwCoordinate m_position;
    private bool m_alreadyDisposed;

    /// <summary>
    /// Boundary and position are deep-cloned; one the source lacks, as a solid loaded from a
    /// handle does, stays null.
    /// </summary>
    public FwPolygonalHalfSpace(FwPolygonalHalfSpace obj) : base(obj)
    {
        m_alreadyDisposed = false;
        bool constructed = false;

        try
        {
            // Initialize replaces the half-space type set by the base copy with
            // kPolygonalHalfSpace and clears both fields, so a field the source lacks stays null.
            Initialize();
            FwCoordinate position;
            FwCurve boundary = obj.m_boundary;
            if (boundary != null)
                m_boundary = (FwCurve)boundary.Clone();
            position = obj.m_position;
            // The position is cloned like the boundary, so neither is shared with the source.
            if (position != null)
                m_position = position.Clone();
            GC.KeepAlive(this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwPolygonalHalfSpace(OdDAIObjectId* hOdItem) : base(hOdItem)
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

    public FwPolygonalHalfSpace(FwCurve boundary, FwCoordinate position, FwSurface baseSurface, bool agreement) : base(baseSurface, agreement)
    {
        m_alreadyDisposed = false;
        bool constructed = false;

        try
        {
            Initialize();
            // The boundary and position are stored as given and disposed with this solid; the base
            // surface goes to the base constructor under the same rule.
            m_boundary = boundary;
            m_position = position;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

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
        FwPolygonalHalfSpace result = new FwPolygonalHalfSpace(this);
        return result;
    }

    #region Properties
    public FwCurve Boundary => m_boundary;
    public FwCoordinate Position => m_position;
    #endregion
    private void Initialize()
    {
        GeometryType = enumGeoType.kPolygonalHalfSpace;
        m_boundary = null;
        m_position = null;
    }

    /// <summary>
    /// The boundary is disposed before the position, and each field is cleared once it has been
    /// disposed.
    /// </summary>
    private void Destroy()
    {
        FwCoordinate position;
        FwCurve boundary = m_boundary;
        if (boundary != null)
        {
            boundary.Dispose();
            m_boundary = null;
        }
        position = m_position;
        if (position != null)
        {
            position.Dispose();
            m_position = null;
        }
    }

    private void ValidateData()
    {
        object[] boundaryArguments;
        // The dimension check runs before the curve-kind check, and both throw code 1001 with a
        // message argument; a null boundary throws at the first check.
        if (m_boundary.Dim != 2)
        {
            object[] dimensionArguments = new object[2];
            dimensionArguments[0] = "FwPolygonalHalfSpace";
            dimensionArguments[1] = "The bounding polyline should have the dimensionality of 2";
            throw new FwGeometryException(1001, dimensionArguments);
        }
        if (!m_boundary.IsIfcCompositeCurve() && !m_boundary.IsIfcPolyline())
        {
            boundaryArguments = new object[2];
            boundaryArguments[0] = "FwPolygonalHalfSpace";
            boundaryArguments[1] = "Only bounded curves of type IfcCompositeCurve or IfcPolyline are valid boundaries";
            throw new FwGeometryException(1001, boundaryArguments);
        }
        GC.KeepAlive(this);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // This class's parts are freed first, and then FwHalfSpaceSolid.Dispose frees the base
            // surface, so disposal runs from the derived class to the base.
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
