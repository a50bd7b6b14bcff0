/*
 * Represents a sphere as a position held by the base primitive plus a radius. Constructors copy
 * another sphere, attach to a handle, or take a position and radius. Each sets the geometry type
 * to kSphere and disposes the base part if that fails. Clone builds through the copy constructor.
 * ValidateData checks the radius before the position.
 */
using System;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwSphere : FwPrimitiveSolid
{
    private double m_radius;

    public FwSphere(FwSphere obj) : base(obj)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kSphere;
            // Only the radius is copied here; the position comes from the base copy constructor.
            m_radius = obj.m_radius;
            GC.KeepAlive(this);
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwSphere(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kSphere;
            // No radius is set here, so Radius reads 0 right after this constructor.
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public FwSphere(FwCoordinate position, double radius) : base(position)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kSphere;
            m_radius = radius;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public override FwGeometry Clone()
    {
        FwSphere result = new FwSphere(this);
        return result;
    }

    #region Properties
    public double Radius => m_radius;
    #endregion

    private void Initialize() => GeometryType = enumGeoType.kSphere;

    private void Destroy()
    {}

    private void ValidateData()
    {
        object[] positionArguments;
        // A radius of zero or below throws code 1013 before the position is looked at. A 3D
        // position then returns normally, and any other coordinate type throws code 1007.
        if (m_radius <= 0.0)
        {
            object[] radiusArguments = new object[2];
            radiusArguments[0] = "FwSphere";
            radiusArguments[1] = "Radius";
            throw new FwGeometryException(1013, radiusArguments);
        }
        if (m_position.CoordinateType == enumCoordinateType.kCoordinate_3D)
        {
            GC.KeepAlive(this);
            return;
        }
        positionArguments = new object[2];
        positionArguments[0] = "FwSphere";
        positionArguments[1] = "Position";
        throw new FwGeometryException(1007, positionArguments);
    }
}
