// Stand-in for the host CAD program's Scale3d: not the real host.
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Scale3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new System.ArgumentOutOfRangeException(nameof(index));
        /// <summary>Reads "x,y,z" (or "(x,y,z)") as the drawing text holds it.</summary>
        public static Scale3d Parse(string text)
        {
            if (!Point3d.TryParseText(text, out var p)) throw new System.FormatException("Not a scale: " + text);
            return new Scale3d(p.X, p.Y, p.Z);
        }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
    }
}
