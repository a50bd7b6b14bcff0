// Stand-in for the second CAD host's Matrix: not the real host.
using System;

namespace Inventor
{
    /// <summary>
    /// A 4x4 transform, rows by columns, acting on column vectors: the last column holds the translation.
    /// Cell(row, column) counts from 1.
    /// </summary>
    public class Matrix
    {
        private double[] m = new double[16];

        public Matrix() { SetToIdentity(); }

        public double get_Cell(int Row, int Column) { return m[(Row - 1) * 4 + Column - 1]; }

        public void set_Cell(int Row, int Column, double Value) { m[(Row - 1) * 4 + Column - 1] = Value; }

        public void SetToIdentity()
        {
            m = new double[16];
            m[0] = m[5] = m[10] = m[15] = 1.0;
        }

        public Matrix Copy()
        {
            var c = new Matrix();
            c.m = (double[])m.Clone();
            return c;
        }

        public void PutMatrixData(ref double[] MatrixData) { Array.Copy(MatrixData, m, 16); }

        public Vector Translation
        {
            get { return new Vector(m[3], m[7], m[11]); }
            set { m[3] = value.X; m[7] = value.Y; m[11] = value.Z; }
        }

        /// <summary>This becomes Matrix * this.</summary>
        public void PreMultiplyBy(Matrix Matrix) { m = Multiply(Matrix.m, m); }

        public void SetCoordinateSystem(Point Origin, Vector XAxis, Vector YAxis, Vector ZAxis)
        {
            m = new[]
            {
                XAxis.X, YAxis.X, ZAxis.X, Origin.X,
                XAxis.Y, YAxis.Y, ZAxis.Y, Origin.Y,
                XAxis.Z, YAxis.Z, ZAxis.Z, Origin.Z,
                0, 0, 0, 1
            };
        }

        /// <summary>Rotation by Angle (radians) about the axis through Center.</summary>
        public void SetToRotation(double Angle, Vector Axis, Point Center)
        {
            double l = Axis.Length, x = Axis.X / l, y = Axis.Y / l, z = Axis.Z / l;
            double c = Math.Cos(Angle), s = Math.Sin(Angle), t = 1 - c;
            double[] r =
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c
            };
            m = new double[16];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    m[i * 4 + j] = r[i * 3 + j];
                // Keeps Center fixed: t = c - R c.
                m[i * 4 + 3] = (i == 0 ? Center.X : i == 1 ? Center.Y : Center.Z)
                    - (r[i * 3] * Center.X + r[i * 3 + 1] * Center.Y + r[i * 3 + 2] * Center.Z);
            }
            m[15] = 1.0;
        }

        /// <summary>Sets the translation column; with ResetRotation the rest becomes the identity.</summary>
        public void SetTranslation(Vector Translation, bool ResetRotation = false)
        {
            if (ResetRotation)
                SetToIdentity();
            this.Translation = Translation;
        }

        /// <summary>
        /// This internal helper belongs to the stub only, since the host's Matrix has no Apply
        /// member. It multiplies the stored cells, row by row, by the column vector (x, y, z, w).
        /// With w = 1 the translation column is added, and with w = 0 only the rotation part acts.
        /// </summary>
        internal double[] Apply(double x, double y, double z, double w)
        {
            var r = new double[4];
            for (int i = 0; i < 4; i++)
                r[i] = m[i * 4] * x + m[i * 4 + 1] * y + m[i * 4 + 2] * z + m[i * 4 + 3] * w;
            return r;
        }

        private static double[] Multiply(double[] a, double[] b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
            return r;
        }
    }
}
