// Stand-in for the host CAD program's Point3d: not the real host.
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }

        public static Point3d Origin => new Point3d(0, 0, 0);

        public double DistanceTo(Point3d p) => (p - this).Length;
        public Point3d Add(Vector3d v) => this + v;
        public Point3d Subtract(Vector3d v) => this - v;
        public Vector3d GetVectorTo(Point3d p) => p - this;
        public Point3d TransformBy(Matrix3d m) => m.Transform(this);
        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);
        public double[] ToArray() => new[] { X, Y, Z };
        public bool IsEqualTo(Point3d p) => DistanceTo(p) < 1e-10;

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        /// <summary>
        /// Compares components exactly, so points a rounding error apart differ; the host's ==
        /// applies the global tolerance, as IsEqualTo below does with 1e-10.
        /// </summary>
        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public override bool Equals(object obj) => obj is Point3d p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31) ^ (Z.GetHashCode() * 17);

        /// <summary>"x,y,z" (invariant culture), the form the drawing text and the prompts use.</summary>
        public override string ToString() => "(" + ToText() + ")";
        public string ToText() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);

        /// <summary>Reads "x,y" or "x,y,z".</summary>
        public static bool TryParseText(string s, out Point3d p)
        {
            p = Origin;
            if (s == null) return false;
            var parts = s.Trim().Trim('(', ')').Split(',');
            if (parts.Length < 2 || parts.Length > 3) return false;
            var v = new double[3];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return false;
            p = new Point3d(v);
            return true;
        }
    }
}
