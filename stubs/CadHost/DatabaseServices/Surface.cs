// Stand-in for the host CAD program's Surface: not the real host. The surface of an axis-aligned box.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Surface : Entity
    {
        private Point3d minPoint, maxPoint;

        public Surface() { }

        public Point3d MinPoint { get => minPoint; set { AssertWriteEnabled(); minPoint = value; } }
        public Point3d MaxPoint { get => maxPoint; set { AssertWriteEnabled(); maxPoint = value; } }

        public override Extents3d GeometricExtents => new Extents3d(minPoint, maxPoint);
    }
}
