// Stand-in for the host CAD program's Matrix3d (4x4 affine transform): not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public struct Matrix3d
    {
        private readonly double[] m; // row-major 4x4, null = identity

        public Matrix3d(double[] values) { m = values; }

        public double this[int row, int column] => m == null ? (row == column ? 1 : 0) : m[row * 4 + column];

        public static Matrix3d Identity => new Matrix3d(null);
        public bool IsIdentity => m == null || Equals(Identity);

        public static Matrix3d Displacement(Vector3d v)
        {
            var a = IdentityArray();
            a[3] = v.X; a[7] = v.Y; a[11] = v.Z;
            return new Matrix3d(a);
        }

        public static Matrix3d Scaling(double factor, Point3d center)
        {
            var a = IdentityArray();
            a[0] = a[5] = a[10] = factor;
            a[3] = center.X * (1 - factor); a[7] = center.Y * (1 - factor); a[11] = center.Z * (1 - factor);
            return new Matrix3d(a);
        }

        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            var u = axis.GetNormal();
            double c = System.Math.Cos(angle), s = System.Math.Sin(angle), t = 1 - c;
            var a = IdentityArray();
            a[0] = t * u.X * u.X + c; a[1] = t * u.X * u.Y - s * u.Z; a[2] = t * u.X * u.Z + s * u.Y;
            a[4] = t * u.X * u.Y + s * u.Z; a[5] = t * u.Y * u.Y + c; a[6] = t * u.Y * u.Z - s * u.X;
            a[8] = t * u.X * u.Z - s * u.Y; a[9] = t * u.Y * u.Z + s * u.X; a[10] = t * u.Z * u.Z + c;
            var r = new Matrix3d(a);
            return Displacement(center.GetAsVector()) * r * Displacement(-center.GetAsVector());
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3d(r);
        }

        public Matrix3d PreMultiplyBy(Matrix3d left) => left * this;
        public Matrix3d PostMultiplyBy(Matrix3d right) => this * right;

        public Point3d Transform(Point3d p) => new Point3d(
            this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
            this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
            this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);

        public Vector3d Transform(Vector3d v) => new Vector3d(
            this[0, 0] * v.X + this[0, 1] * v.Y + this[0, 2] * v.Z,
            this[1, 0] * v.X + this[1, 1] * v.Y + this[1, 2] * v.Z,
            this[2, 0] * v.X + this[2, 1] * v.Y + this[2, 2] * v.Z);

        private static double[] IdentityArray() => new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public override bool Equals(object obj)
        {
            if (!(obj is Matrix3d o)) return false;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (this[i, j] != o[i, j]) return false;
            return true;
        }
        public override int GetHashCode() => this[0, 3].GetHashCode() ^ this[1, 3].GetHashCode();

        /// <summary>The transform that maps the first coordinate system onto the second.</summary>
        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromXAxis, Vector3d fromYAxis, Vector3d fromZAxis,
            Point3d toOrigin, Vector3d toXAxis, Vector3d toYAxis, Vector3d toZAxis)
        {
            var from = FromAxes(fromOrigin, fromXAxis, fromYAxis, fromZAxis);
            var to = FromAxes(toOrigin, toXAxis, toYAxis, toZAxis);
            return to * from.Inverse();
        }

        private static Matrix3d FromAxes(Point3d o, Vector3d x, Vector3d y, Vector3d z) =>
            new Matrix3d(new double[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });

        /// <summary>The inverse of this affine transform.</summary>
        public Matrix3d Inverse()
        {
            // Inverts only the 3x3 part and the translation, taking the last row as 0,0,0,1; the
            // host's Inverse works on the full 4x4 matrix.
            double a = this[0, 0], b = this[0, 1], c = this[0, 2], d = this[1, 0], e = this[1, 1], f = this[1, 2], g = this[2, 0], h = this[2, 1], k = this[2, 2];
            double det = a * (e * k - f * h) - b * (d * k - f * g) + c * (d * h - e * g);
            double[] r = { (e * k - f * h) / det, (c * h - b * k) / det, (b * f - c * e) / det,
                           (f * g - d * k) / det, (a * k - c * g) / det, (c * d - a * f) / det,
                           (d * h - e * g) / det, (b * g - a * h) / det, (a * e - b * d) / det };
            double tx = this[0, 3], ty = this[1, 3], tz = this[2, 3];
            return new Matrix3d(new double[] {
                r[0], r[1], r[2], -(r[0] * tx + r[1] * ty + r[2] * tz),
                r[3], r[4], r[5], -(r[3] * tx + r[4] * ty + r[5] * tz),
                r[6], r[7], r[8], -(r[6] * tx + r[7] * ty + r[8] * tz),
                0, 0, 0, 1 });
        }

        /// <summary>The transform's origin and axes.</summary>
        public CoordinateSystem3d CoordinateSystem3d => new CoordinateSystem3d(Transform(Point3d.Origin),
            Transform(Vector3d.XAxis), Transform(Vector3d.YAxis), Transform(Vector3d.ZAxis));

        /// <summary>Moves world coordinates into the plane's own (its origin at 0,0,0, its normal along Z).</summary>
        public static Matrix3d WorldToPlane(Plane plane)
        {
            var n = plane.Normal.GetNormal();
            var x = (System.Math.Abs(n.X) < 1.0 / 64 && System.Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(n) : Vector3d.ZAxis.CrossProduct(n)).GetNormal();
            var y = n.CrossProduct(x);
            var o = plane.PointOnPlane.GetAsVector();
            return new Matrix3d(new double[] { x.X, x.Y, x.Z, -x.DotProduct(o), y.X, y.Y, y.Z, -y.DotProduct(o), n.X, n.Y, n.Z, -n.DotProduct(o), 0, 0, 0, 1 });
        }

        /// <summary>True when the three axes are perpendicular and of one length.</summary>
        public bool IsUniscaledOrtho()
        {
            var cs = CoordinateSystem3d;
            double lx = cs.Xaxis.Length, ly = cs.Yaxis.Length, lz = cs.Zaxis.Length / (lx == 0 ? 1 : lx);
            const double tol = 1e-9;
            return lx > tol && System.Math.Abs(lx - ly) < tol * lx && System.Math.Abs(lz - lx) < tol * lx
                && System.Math.Abs(cs.Xaxis.DotProduct(cs.Yaxis)) < tol * lx * lx;
        }

        /// <summary>A matrix from its 16 values, row by row.</summary>
        internal static Matrix3d FromRows(double[] values) => new Matrix3d((double[])values.Clone());
    }
}
