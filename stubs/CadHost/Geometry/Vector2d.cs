// Stand-in for the host CAD program's Vector2d: not the real host.
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector2d
    {
        public double X { get; }
        public double Y { get; }

        public Vector2d(double x, double y) { X = x; Y = y; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1})", X, Y);
    }
}
