// Stand-in for the host CAD program's SubDMesh: not the real host. In the text drawing a mesh is an axis-aligned
// box (MinPoint, MaxPoint); Watertight says whether it is closed. Converting gives the box as a solid or surface.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class SubDMesh : Entity
    {
        private Point3d minPoint, maxPoint;
        private bool watertight = true;

        public SubDMesh() { }

        public Point3d MinPoint { get => minPoint; set { AssertWriteEnabled(); minPoint = value; } }
        public Point3d MaxPoint { get => maxPoint; set { AssertWriteEnabled(); maxPoint = value; } }
        public bool Watertight { get => watertight; set { AssertWriteEnabled(); watertight = value; } }

        public override Extents3d GeometricExtents => new Extents3d(minPoint, maxPoint);

        public Solid3d ConvertToSolid(bool convertAsSmooth, bool optimize)
        {
            if (!watertight) throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "eNotApplicable: the mesh is not closed");
            var solid = new Solid3d { MinPoint = minPoint, MaxPoint = maxPoint };
            solid.SetPropertiesFrom(this);
            return solid;
        }

        public Surface ConvertToSurface(bool convertAsSmooth, bool optimize)
        {
            var surface = new Surface { MinPoint = minPoint, MaxPoint = maxPoint };
            surface.SetPropertiesFrom(this);
            return surface;
        }
    }
}
