using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A coordinate system (axis placement): a location and its axes. With two axes given the third one
    /// is their cross product. (Not a geometry item of its own: it is copied with Clone.)
    /// </summary>
    public class FwCoordinate : System.IDisposable
    {
        private FwPoint m_location;
        private FwVector m_xAxis;
        private FwVector m_yAxis;
        private FwVector m_zAxis;

        private unsafe OdDAIObjectId* m_hOdPlacement;

        internal unsafe FwCoordinate(OdDAIObjectId* hOdPlacement)
        {
            m_hOdPlacement = hOdPlacement;
            this.Dim = 3;
        }

        /// <summary>2 or 3.</summary>
        public int Dim { get; set; }

        public FwCoordinate(FwPoint location, FwVector xAxis, FwVector yAxis)
            : this(location, xAxis, yAxis, Cross(xAxis, yAxis))
        {
        }

        public FwCoordinate(FwPoint location, FwVector xAxis, FwVector yAxis, FwVector zAxis)
        {
            m_location = location;
            m_xAxis = xAxis;
            m_yAxis = yAxis;
            m_zAxis = zAxis;
            this.Dim = location == null ? 3 : location.Dim;
        }

        public FwCoordinate(FwCoordinate c)
        {
            Dim = c.Dim;
            m_location = c.m_location; m_xAxis = c.m_xAxis; m_yAxis = c.m_yAxis; m_zAxis = c.m_zAxis;
        }

        public FwPoint Location { get { return m_location; } set { m_location = value; } }
        public FwVector XDir { get { return m_xAxis; } set { m_xAxis = value; } }
        public FwVector YDir { get { return m_yAxis; } set { m_yAxis = value; } }
        public FwVector ZDir { get { return m_zAxis; } set { m_zAxis = value; } }

        /// <summary>Dimension of the placement: kCoordinate_2D or kCoordinate_3D.</summary>
        public enumCoordinateType CoordinateType { get { return (enumCoordinateType)Dim; } }

        public FwCoordinate Clone()
        {
            return new FwCoordinate(this);
        }

        public unsafe bool HasOdIfcHandle()
        {
            return m_hOdPlacement != null;
        }

        public void Dispose()
        {
        }

        private static FwVector Cross(FwVector a, FwVector b)
        {
            if (a == null || b == null)
                return null;
            return new FwVector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }
    }
}
