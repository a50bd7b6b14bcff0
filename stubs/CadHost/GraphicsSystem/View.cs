// Stand-in for the host CAD program's graphics View: not the real host. Keeps the extents it is zoomed to.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsSystem
{
    public class View
    {
        public Point3d Minimum { get; set; }
        public Point3d Maximum { get; set; }
        public void ZoomExtents(Point3d minPoint, Point3d maxPoint) { Minimum = minPoint; Maximum = maxPoint; }
    }
}
