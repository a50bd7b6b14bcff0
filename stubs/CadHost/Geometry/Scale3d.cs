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
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
    }
}
