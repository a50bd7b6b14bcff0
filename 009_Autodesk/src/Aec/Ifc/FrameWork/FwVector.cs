using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
    /// <summary>
    /// A 2D or 3D vector (direction ratios) of the IFC model. A new one keeps its coordinates in the
    /// managed object; one made from a native handle stands for the native object.
    /// </summary>
    public class FwVector : FwGeometry
    {
        private double m_x;
        private double m_y;
        private double m_z;

        internal unsafe FwVector(OdDAIObjectId* hOdVector) : base(hOdVector)
        {
            this.Dim = 3;
            this.GeometryType = enumGeoType.kVector;
        }

        public FwVector(double x, double y)
        {
            m_x = x; m_y = y; m_z = 0.0;
            this.Dim = 2;
            this.GeometryType = enumGeoType.kVector;
        }

        public FwVector(double x, double y, double z)
        {
            m_x = x; m_y = y; m_z = z;
            this.Dim = 3;
            this.GeometryType = enumGeoType.kVector;
        }

        public FwVector(FwVector p) : base(p)
        {
            m_x = p.m_x; m_y = p.m_y; m_z = p.m_z;
            VectorType = p.VectorType;
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }

        /// <summary>Whether the vector is a direction or a vector with a magnitude.</summary>
        public enumVectorType VectorType { get; set; }

        public double GetLength()
        {
            return Math.Sqrt(m_x * m_x + m_y * m_y + m_z * m_z);
        }

        public double DotProduct(FwVector v)
        {
            return m_x * v.m_x + m_y * v.m_y + m_z * v.m_z;
        }

        public override FwGeometry Clone()
        {
            return new FwVector(this);
        }

        /// <summary>Equal when each component differs by no more than the configured precision.</summary>
        public override bool Equals(object obj)
        {
            FwVector other = obj as FwVector;
            if (other == null)
                return false;
            double tol = FwConfigurator.GetInstance().Precision;
            return Math.Abs(m_x - other.m_x) <= tol && Math.Abs(m_y - other.m_y) <= tol && Math.Abs(m_z - other.m_z) <= tol;
        }

        public override int GetHashCode()
        {
            return Dim;
        }

        public override string ToString()
        {
            return Dim == 2 ? string.Format("({0}, {1})", m_x, m_y) : string.Format("({0}, {1}, {2})", m_x, m_y, m_z);
        }
    }
}
