// Stand-in for the host CAD program's BoundBlock3d (an axis-aligned box): not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public class BoundBlock3d
    {
        private Point3d min, max;

        public BoundBlock3d() { }

        public BoundBlock3d Set(Point3d point1, Point3d point2)
        {
            min = new Point3d(System.Math.Min(point1.X, point2.X), System.Math.Min(point1.Y, point2.Y), System.Math.Min(point1.Z, point2.Z));
            max = new Point3d(System.Math.Max(point1.X, point2.X), System.Math.Max(point1.Y, point2.Y), System.Math.Max(point1.Z, point2.Z));
            return this;
        }

        public Point3d GetMinimumPoint() => min;
        public Point3d GetMaximumPoint() => max;
    }
}
