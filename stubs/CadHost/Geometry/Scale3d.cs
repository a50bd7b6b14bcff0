// Stand-in for the host CAD program's Scale3d: not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public struct Scale3d
    {
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Scale3d Parse(string s) { if (!Point3d.TryParseText(s, out var p)) throw new System.FormatException(s); return new Scale3d(p.X, p.Y, p.Z); }
        public override string ToString() => new Point3d(X, Y, Z).ToText();
    }
}
