// Stand-in for the host CAD program's Point3dCollection: not the real host. A list of points.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection() { }
    }
}
