/*
 * Affine 3D transform stored as three axis vectors, used as matrix columns, plus an origin that
 * acts as the translation. Factory methods build rotation and uniform scaling matrices. The static
 * Transform overloads apply a matrix to a vector without translation or to a point with
 * translation. The multiply and transpose methods overwrite this instance and return it for
 * chaining. The matrix keeps the vector and point objects it is given and disposes them in
 * Dispose, so objects handed to it are disposed along with it.
 */
using System;


namespace Autodesk.Aec.Ifc.FrameWork
{
    class FwMatrix : IDisposable
    {
        #region private member

        /// <summary>
        /// Column holding the image of the unit X axis; Y and Z use the same layout, and the
        /// arithmetic below reads them as columns.
        /// </summary>
        private FwVector m_X;
        private FwVector m_Y;
        private FwVector m_Z;
        /// <summary>
        /// Translation part, added after the axes are applied when points or matrices are combined;
        /// vector transforms ignore it.
        /// </summary>
        private FwPoint  m_Origin;
        private int m_dim;
        /// <summary>
        /// Set by Destroy so that a second Dispose does nothing.
        /// </summary>
        private bool m_alreadyDisposed;

        #endregion private member

        #region public constructor

        /// <summary>
        /// Stores the given vector objects themselves, not copies, with a zero origin; Dispose
        /// later disposes those same objects.
        /// </summary>
        public FwMatrix(ref FwVector x, ref FwVector y, ref FwVector z)
        {
            m_alreadyDisposed = false;
            m_dim = 3;
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_Origin = new FwPoint(0.0, 0.0, 0.0);
        }

        public FwMatrix(ref FwVector x, ref FwVector y, ref FwVector z, ref FwPoint origin)
        {
            m_alreadyDisposed = false;
            m_dim = 3;
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_Origin = origin;
        }

        /// <summary>
        /// Identity transform: unit axes and zero origin.
        /// </summary>
        public FwMatrix()
        {
            m_alreadyDisposed = false;
            m_dim = 3;
            m_X = new FwVector(1.0, 0.0, 0.0);
            m_Y = new FwVector(0.0, 1.0, 0.0);
            m_Z = new FwVector(0.0, 0.0, 1.0);
            m_Origin = new FwPoint(0.0, 0.0, 0.0);
        }

        #endregion public constructor

        #region private method

        /// <summary>
        /// Disposes each non-null member and nulls it. Afterwards the axes and origin are null, so
        /// the instance can no longer take part in arithmetic.
        /// </summary>
        private void Destroy()
        {
            if (!m_alreadyDisposed)
            {
                if (m_X != null)
                {
                    (m_X as IDisposable).Dispose();
                    m_X = null;
                }
                if (m_Y != null)
                {
                    (m_Y as IDisposable).Dispose();
                    m_Y = null;
                }
                if (m_Z != null)
                {
                    (m_Z as IDisposable).Dispose();
                    m_Z = null;
                }
                if (m_Origin != null)
                {
                    (m_Origin as IDisposable).Dispose();
                    m_Origin = null;
                }
                m_alreadyDisposed = true;
            }
        }

        #endregion private method

        #region public method

        /// <summary>
        /// Rotation by angle in radians about axis, using the Rodrigues axis-angle formula; the
        /// result is a pure rotation only when axis has unit length. Example: angle π/2 about
        /// (0,0,1) gives cos 0 and sin 1, so X becomes (0,1,0), Y becomes (-1,0,0) and Z stays
        /// (0,0,1).
        /// </summary>
        public static FwMatrix Rotation(double angle, FwVector axis)
        {
            double cosAngle = System.Math.Cos(angle);
            double sinAngle = System.Math.Sin(angle);
            // One minus cosine scales the axis outer-product terms; it is 0 for angle 0, which
            // leaves the identity.
            double cosValue = 1.0 - cosAngle;

            FwVector xAxis = null;
            FwVector yAxis = null;
            FwVector zAxis = null;
            // valX is only the partial product axis.X*(1-cos), reused in the first column's
            // diagonal term.
            double valX = axis.X * cosValue;
            double valY = axis.X * valX + cosAngle;
            double valZ = axis.Y * (axis.X * cosValue) + axis.Z * sinAngle;
            double valW = axis.Z * (axis.X * cosValue) - axis.Y * sinAngle;
            xAxis = new FwVector (valY, valZ, valW);

            double valA = axis.Y * (axis.X * cosValue) - axis.Z * sinAngle;
            double valC = axis.Y * (axis.Y * cosValue) + cosAngle;
            double valD = axis.Z * (axis.Y * cosValue) + axis.X * sinAngle;
            yAxis = new FwVector(valA, valC, valD);

            double valF = axis.Z * (axis.X * cosValue) + axis.Y * sinAngle;
            double valH = axis.Y * (axis.Z * cosValue) - axis.X * sinAngle;
            double valJ = axis.Z * (axis.Z * cosValue) + cosAngle;

            zAxis = new FwVector(valF, valH, valJ);

            return new FwMatrix(ref xAxis, ref yAxis, ref zAxis);

        }

        /// <summary>
        /// Uniform scale on all three axes with a zero origin; scale 2 maps (1,2,3) to (2,4,6), and
        /// scale 0 collapses every vector to zero.
        /// </summary>
        public static FwMatrix Scaling(double scale)
        {
            FwVector x = null;
            FwVector y = null;
            FwVector z = null;

            FwVector vecX = new FwVector(scale, 0.0, 0.0);
            FwVector vecY = new FwVector(0.0, scale, 0.0);
            FwVector vecZ = new FwVector(0.0, 0.0, scale);

            y = vecY;
            z = vecZ;
            x = vecX;

            return new FwMatrix(ref x, ref y, ref z);
        }

        /// <summary>
        /// Applies the 3x3 part to vec as columns: result = X*vec.X + Y*vec.Y + Z*vec.Z. The origin
        /// is ignored, so scaling by 2 maps (1,0,0) to (2,0,0) and a pure translation leaves it
        /// unchanged.
        /// </summary>
        public static FwVector Transform(FwVector vec, FwMatrix mat)
        {
            double xValue = mat.m_X.X * vec.X + mat.m_Y.X * vec.Y + mat.m_Z.X * vec.Z;
            double yValue = mat.m_X.Y * vec.X + mat.m_Y.Y * vec.Y + mat.m_Z.Y * vec.Z;
            double zValue = mat.m_X.Z * vec.X + mat.m_Y.Z * vec.Y + mat.m_Z.Z * vec.Z;

            return new FwVector(xValue, yValue, zValue);

        }

        /// <summary>
        /// Wraps the point as the origin of an identity-axis matrix, so after left multiplication
        /// the new origin is mat's axes applied to the point plus mat's origin, adding the
        /// translation the vector overload leaves out. The point object itself is not written to,
        /// because PreMultiplyBy assigns a new origin rather than changing the old one.
        /// </summary>
        public static FwPoint Transform(FwPoint point, FwMatrix mat)
        {
            FwVector v1 = new FwVector(0, 0, 1);
            FwVector v2 = new FwVector(0, 1, 0);
            FwVector v3 = new FwVector(1, 0, 0);
            FwMatrix matrix = new FwMatrix(ref v3, ref v2, ref v1, ref point);
            return matrix.PreMultiplyBy(mat).Origin;
        }

        /// <summary>
        /// Sets this to this × rightMatrix: each axis of rightMatrix, and its origin, is mapped
        /// through this matrix's axes, and this origin is added to the new origin. All twelve
        /// values are computed before any field is replaced, so passing this instance as
        /// rightMatrix squares the original matrix correctly.
        /// </summary>
        public FwMatrix PostMultiplyBy(FwMatrix rightMatrix)
        {
            double x = (m_Z.X * rightMatrix.m_X.Z) + ((m_Y.X * rightMatrix.m_X.Y) + (m_X.X * rightMatrix.m_X.X));
            double y = (m_Z.Y * rightMatrix.m_X.Z) + ((m_Y.Y * rightMatrix.m_X.Y) + (m_X.Y * rightMatrix.m_X.X));
            double z = (m_Z.Z * rightMatrix.m_X.Z) + ((m_Y.Z * rightMatrix.m_X.Y) + (m_X.Z * rightMatrix.m_X.X));
            // For example, identity axes with origin (1,0,0) and a right origin of (0,2,0) give a
            // new origin of (1,2,0).
            double originX = ((((m_Z.X * rightMatrix.m_Origin.Z) + (m_Y.X * rightMatrix.m_Origin.Y)) + (m_X.X * rightMatrix.m_Origin.X)) + m_Origin.X);
            double yAxisX = (m_Z.X * rightMatrix.m_Y.Z) + ((m_Y.X * rightMatrix.m_Y.Y) + (m_X.X * rightMatrix.m_Y.X));
            double yAxisY = (m_Z.Y * rightMatrix.m_Y.Z) + ((m_Y.Y * rightMatrix.m_Y.Y) + (m_X.Y * rightMatrix.m_Y.X));
            double yAxisZ = (m_Z.Z * rightMatrix.m_Y.Z) + ((m_Y.Z * rightMatrix.m_Y.Y) + (m_X.Z * rightMatrix.m_Y.X));
            double originY = ((((m_Z.Y * rightMatrix.m_Origin.Z) + (m_Y.Y * rightMatrix.m_Origin.Y)) + (m_X.Y * rightMatrix.m_Origin.X)) + m_Origin.Y);
            double zAxisX = (m_Z.X * rightMatrix.m_Z.Z) + ((m_Y.X * rightMatrix.m_Z.Y) + (m_X.X * rightMatrix.m_Z.X));
            double zAxisY = (m_Z.Y * rightMatrix.m_Z.Z) + ((m_Y.Y * rightMatrix.m_Z.Y) + (m_X.Y * rightMatrix.m_Z.X));
            double zAxisZ = (m_Z.Z * rightMatrix.m_Z.Z) + ((m_Y.Z * rightMatrix.m_Z.Y) + (m_X.Z * rightMatrix.m_Z.X));
            double originZ = ((((m_Z.Z * rightMatrix.m_Origin.Z) + (m_Y.Z * rightMatrix.m_Origin.Y)) + (m_X.Z * rightMatrix.m_Origin.X)) + m_Origin.Z);
            m_X = new FwVector(x, y, z);
            m_Y = new FwVector(yAxisX, yAxisY, yAxisZ);
            m_Z = new FwVector(zAxisX, zAxisY, zAxisZ);
            m_Origin = new FwPoint(originX, originY, originZ);
            return this;
        }

        /// <summary>
        /// Sets this to LeftMatrix × this, the reverse order of PostMultiplyBy. This instance's
        /// axes and origin are mapped through LeftMatrix's axes, and LeftMatrix's origin is added.
        /// The result applies this transform first and LeftMatrix second. As in PostMultiplyBy, all
        /// values are gathered before assignment.
        /// </summary>
        public FwMatrix PreMultiplyBy(FwMatrix LeftMatrix)
        {
            double x = (m_X.Z * LeftMatrix.m_Z.X) + ((m_X.Y * LeftMatrix.m_Y.X) + (m_X.X * LeftMatrix.m_X.X));
            double y = (m_X.Z * LeftMatrix.m_Z.Y) + ((m_X.Y * LeftMatrix.m_Y.Y) + (m_X.X * LeftMatrix.m_X.Y));
            double z = (m_X.Z * LeftMatrix.m_Z.Z) + ((m_X.Y * LeftMatrix.m_Y.Z) + (m_X.X * LeftMatrix.m_X.Z));
            double originX = ((((m_Origin.Z * LeftMatrix.m_Z.X) + (m_Origin.Y * LeftMatrix.m_Y.X)) + (m_Origin.X * LeftMatrix.m_X.X)) + LeftMatrix.m_Origin.X);
            double yAxisX = (m_Y.Z * LeftMatrix.m_Z.X) + ((m_Y.Y * LeftMatrix.m_Y.X) + (m_Y.X * LeftMatrix.m_X.X));
            double yAxisY = (m_Y.Z * LeftMatrix.m_Z.Y) + ((m_Y.Y * LeftMatrix.m_Y.Y) + (m_Y.X * LeftMatrix.m_X.Y));
            double yAxisZ = (m_Y.Z * LeftMatrix.m_Z.Z) + ((m_Y.Y * LeftMatrix.m_Y.Z) + (m_Y.X * LeftMatrix.m_X.Z));
            double originY = ((((m_Origin.Z * LeftMatrix.m_Z.Y) + (m_Origin.Y * LeftMatrix.m_Y.Y)) + (m_Origin.X * LeftMatrix.m_X.Y)) + LeftMatrix.m_Origin.Y);
            double zAxisX = (m_Z.Z * LeftMatrix.m_Z.X) + ((m_Z.Y * LeftMatrix.m_Y.X) + (m_Z.X * LeftMatrix.m_X.X));
            double zAxisY = (m_Z.Z * LeftMatrix.m_Z.Y) + ((m_Z.Y * LeftMatrix.m_Y.Y) + (m_Z.X * LeftMatrix.m_X.Y));
            double zAxisZ = (m_Z.Z * LeftMatrix.m_Z.Z) + ((m_Z.Y * LeftMatrix.m_Y.Z) + (m_Z.X * LeftMatrix.m_X.Z));
            double originZ = ((((m_Origin.Z * LeftMatrix.m_Z.Z) + (m_Origin.Y * LeftMatrix.m_Y.Z)) + (m_Origin.X * LeftMatrix.m_X.Z)) + LeftMatrix.m_Origin.Z);
            m_X = new FwVector(x, y, z);
            m_Y = new FwVector(yAxisX, yAxisY, yAxisZ);
            m_Z = new FwVector(zAxisX, zAxisY, zAxisZ);
            m_Origin = new FwPoint(originX, originY, originZ);
            return this;
        }

        /// <summary>
        /// Swaps rows and columns of the 3x3 part in place and leaves the origin untouched. For a
        /// matrix built by Rotation this gives the reverse rotation, but any translation is not
        /// inverted.
        /// </summary>
        public FwMatrix Transpose()
        {
            double x = m_X.X;
            double y = m_Y.X;
            double z = m_Z.X;
            FwVector vector = new FwVector(x, y, z);
            x = m_X.Y;
            y = m_Y.Y;
            z = m_Z.Y;
            FwVector vector2 = new FwVector(x, y, z);
            x = m_X.Z;
            y = m_Y.Z;
            z = m_Z.Z;
            FwVector vector3 = new FwVector(x, y, z);
            m_X = vector;
            m_Y = vector2;
            m_Z = vector3;
            return this;
        }

        #endregion public method

        #region public property
        /// <summary>
        /// Setters store the given object as it is; Destroy disposes whatever the matrix holds at
        /// that time.
        /// </summary>
        public FwVector X
        {
            get
            {
                return m_X;
            }
            set
            {
                m_X = value;
            }
        }

        public FwVector Y
        {
            get
            {
                return m_Y;
            }
            set
            {
                m_Y = value;
            }
        }

        public FwVector Z
        {
            get
            {
                return m_Z;
            }
            set
            {
                m_Z = value;
            }
        }

        public FwPoint Origin
        {
            get
            {
                return m_Origin;
            }
            set
            {
                m_Origin = value;
            }
        }
        #endregion public property

        #region "Garbage collector code"
        /// <summary>
        /// Only the disposing path does work; with false nothing is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
        }

        /// <summary>
        /// Finalization is suppressed once members are released, and KeepAlive keeps the instance
        /// reachable until disposal has finished.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion "Garbage collector code"
    }
}
