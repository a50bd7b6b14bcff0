// Stand-in for the host's Plane (Autodesk.AutoCAD.Geometry): not the real host.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>A plane through a point with a normal; its x axis follows the arbitrary axis rule.</summary>
    public class Plane
    {
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis) { }
        public Plane(Point3d origin, Vector3d normal) { PointOnPlane = origin; Normal = normal.GetNormal(); }
        public Point3d PointOnPlane { get; }
        public Vector3d Normal { get; }
        public CoordinateSystem3d GetCoordinateSystem()
        {
            Vector3d n = Normal;
            Vector3d x = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(n) : Vector3d.ZAxis.CrossProduct(n)).GetNormal();
            return new CoordinateSystem3d(PointOnPlane, x, n.CrossProduct(x));
        }
    }
}
