/*
 * Specialises the cone into a right circular cone with a circular bottom of the given radius and a
 * scale of 0, so the top shrinks to a point. Each constructor runs the matching cone constructor
 * and then sets the geometry type to kRightCircleCone, disposing the base part if that fails.
 * Radius reads the bottom ellipse's first semi-axis. ValidateData requires a 3D position and a
 * radius and height above zero.
 */
using Autodesk.Aec.Ifc.Common;
using System;

namespace Autodesk.Aec.Ifc.FrameWork;

public class FwRightCircleCone : FwCone
{
    public FwRightCircleCone(FwRightCircleCone obj) : base(obj)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kRightCircleCone;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    public unsafe FwRightCircleCone(OdDAIObjectId* hOdItem) : base(hOdItem)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kRightCircleCone;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                base.Dispose(true);
        }
    }

    /// <summary>
    /// With scale 0.0, TopEllipse returns zero semi-axes, so radius 2 gives a top of 0 by 0 at the
    /// bottom ellipse's position.
    /// </summary>
    public FwRightCircleCone(FwCoordinate position, double height, double radius) : base(position, height, new FwEllipse(new FwCoordinate(new FwPoint(0.0, 0.0), new FwVector(1.0, 0.0), new FwVector(0.0, 1.0)), radius, radius), 0.0)
    {
        bool constructed = false;

        try
        {
            GeometryType = enumGeoType.kRightCircleCone;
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
        FwRightCircleCone result = new FwRightCircleCone(this);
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

    private void Initialize() => GeometryType = enumGeoType.kRightCircleCone;

    private void Destroy()
    {}

    private void ValidateData()
    {
        // The position is checked first with code 1007, then the radius and then the height with
        // code 1013, so only the first failing field is reported.
        if (m_position.CoordinateType != enumCoordinateType.kCoordinate_3D)
        {
            object[] positionArguments = new object[2];
            positionArguments[0] = "FwRightCircleCone";
            positionArguments[1] = "Position";
            throw new FwGeometryException(1007, positionArguments);
        }
        if (m_bottomEllipse.SemiAxis1 <= 0.0)
        {
            object[] radiusArguments = new object[2];
            radiusArguments[0] = "FwRightCircleCone";
            radiusArguments[1] = "Radius";
            throw new FwGeometryException(1013, radiusArguments);
        }
        if (m_height <= 0.0)
        {
            object[] heightArguments = new object[2];
            heightArguments[0] = "FwRightCircleCone";
            heightArguments[1] = "Height";
            throw new FwGeometryException(1013, heightArguments);
        }
    }
}
