// Stand-in for the host's Scale3d (Autodesk.AutoCAD.Geometry): not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Scale factors along x, y, z.</summary>
    public struct Scale3d
    {
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new ArgumentOutOfRangeException(nameof(index));
        public static Scale3d Parse(string text)
        {
            if (!Point3d.TryParseText(text, out var p)) throw new FormatException("Not a scale: " + text);
            return new Scale3d(p.X, p.Y, p.Z);
        }
        public override string ToString() => X.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Z.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
