// Stand-in for the host CAD program's Vector3d: not the real host.
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public Vector3d GetNormal() { var l = Length; return l == 0 ? this : new Vector3d(X / l, Y / l, Z / l); }
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public Vector3d TransformBy(Matrix3d m) => m.Transform(this);
        public bool IsZeroLength() => Length < 1e-10;

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(Vector3d a, double f) => new Vector3d(a.X * f, a.Y * f, a.Z * f);
        public static Vector3d operator *(double f, Vector3d a) => a * f;
        public static bool operator ==(Vector3d a, Vector3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);
        public override bool Equals(object obj) => obj is Vector3d v && v == this;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31) ^ (Z.GetHashCode() * 17);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
        public double GetAngleTo(Vector3d v)
        {
            double d = GetNormal().DotProduct(v.GetNormal());
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, d)));
        }
        public bool IsParallelTo(Vector3d v) => GetNormal().CrossProduct(v.GetNormal()).Length < 1e-9;
        public bool IsCodirectionalTo(Vector3d v) => IsParallelTo(v) && DotProduct(v) > 0;
        public bool IsPerpendicularTo(Vector3d v) => Math.Abs(GetNormal().DotProduct(v.GetNormal())) < 1e-9;
    
        // ---- added for part 006 ----
        /// <summary>The angle (0 to 2 pi) of the vector projected on the plane, from the plane's x axis.</summary>
        public double AngleOnPlane(Plane plane)
        {
            CoordinateSystem3d cs = plane.GetCoordinateSystem();
            double a = Math.Atan2(DotProduct(cs.Yaxis), DotProduct(cs.Xaxis));
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public Vector3d DivideBy(double f) => new Vector3d(X / f, Y / f, Z / f);
        public Vector3d RotateBy(double angle, Vector3d axis) => Matrix3d.Rotation(angle, axis, Point3d.Origin).Transform(this);
    }
}
