/*
 * Specialises the cone into a cylinder by giving it a circular bottom of the given radius and a
 * scale of 1, so the top and bottom ellipses are the same size. Each constructor runs the matching
 * cone constructor and then marks the geometry type as a cylinder, disposing the base part if that
 * step fails. Radius reads the first semi-axis of the bottom ellipse. ValidateData requires a 3D
 * position and a radius and height above zero.
 */
using System;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwCylinder : FwCone
{
    public FwCylinder(FwCylinder obj) : base(obj)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kCylinder;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwCylinder(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kCylinder;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }
    /// <summary>
    /// The bottom circle sits at a 2D origin with unit axes and equal semi-axes. With scale 1.0,
    /// TopEllipse returns the same size, so radius 3 gives a top of 3 by 3.
    /// </summary>
    public FwCylinder(FwCoordinate position, double height, double radius) : base(position, height, new FwEllipse(new FwCoordinate(new FwPoint(0.0, 0.0), new FwVector(1.0, 0.0), new FwVector(0.0, 1.0)), radius, radius), 1.0)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kCylinder;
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
        FwCylinder result = new FwCylinder(this);
        return result;
    }

    #region Properties
    public double Radius
    {
        get 
        {
            // After the handle constructor the bottom ellipse is null, so reading Radius then
            // throws.
            double result = m_bottomEllipse.SemiAxis1;
            GC.KeepAlive(this);
            return result;
        }
    }
    #endregion

    private void Initialize() => GeometryType = enumGeoType.kCylinder;

    private void Destroy()
    {}

    private void ValidateData()
    {
        // Code 1007 reports a position that is not 3D, and code 1013 reports a radius or height of
        // zero or below. Each carries the class and field name as arguments, and the checks run in
        // this order.
        if (m_position.CoordinateType != enumCoordinateType.kCoordinate_3D)
        {
            object[] positionArguments = new object[2];
            positionArguments[0] = "FwCylinder";
            positionArguments[1] = "Position";
            throw new FwGeometryException(1007, positionArguments);
        }
        if (m_bottomEllipse.SemiAxis1 <= 0.0)
        {
            object[] radiusArguments = new object[2];
            radiusArguments[0] = "FwCylinder";
            radiusArguments[1] = "Radius";
            throw new FwGeometryException(1013, radiusArguments);
        }
        if (m_height <= 0.0)
        {
            object[] heightArguments = new object[2];
            heightArguments[0] = "FwCylinder";
            heightArguments[1] = "Height";
            throw new FwGeometryException(1013, heightArguments);
        }
    }
}
