// Stand-in for the host CAD program's Plane: not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public class Plane
    {
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis) { }
        public Plane(Point3d origin, Vector3d normal) { PointOnPlane = origin; Normal = normal; }
        public Point3d PointOnPlane { get; }
        public Vector3d Normal { get; }
    }
}
