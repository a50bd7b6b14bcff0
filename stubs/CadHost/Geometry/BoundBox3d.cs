// Stand-in for the host's BoundBox3d (Autodesk.AutoCAD.Geometry): not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    public struct BoundBox3d
    {
        public BoundBox3d(Point3d min, Point3d max) { Min = min; Max = max; }
        public Point3d Min { get; }
        public Point3d Max { get; }
        public Point3d GetMinimumPoint() => Min;
        public Point3d GetMaximumPoint() => Max;
    }
}
