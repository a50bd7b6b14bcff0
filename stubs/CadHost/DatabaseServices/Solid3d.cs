// Stand-in for the host CAD program's Solid3d: not the real host. In the text drawing a solid is an axis-aligned
// box from MinPoint to MaxPoint; two boxes interfere where they overlap, and their common solid is the overlap box.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Solid3d : Entity
    {
        private Point3d minPoint, maxPoint;

        public Solid3d() { }

        public Point3d MinPoint { get => minPoint; set { AssertWriteEnabled(); minPoint = value; } }
        public Point3d MaxPoint { get => maxPoint; set { AssertWriteEnabled(); maxPoint = value; } }

        public override Extents3d GeometricExtents => new Extents3d(minPoint, maxPoint);

        /// <summary>The box becomes the box around its transformed corners.</summary>
        public override void TransformBy(Matrix3d transform)
        {
            AssertWriteEnabled();
            var box = new Extents3d(minPoint, maxPoint);
            box.TransformBy(transform);
            minPoint = box.MinPoint;
            maxPoint = box.MaxPoint;
        }

        /// <summary>Interference is an overlap of positive volume (boxes that only touch do not interfere).</summary>
        public void CheckInterference(Solid3d otherSolid, bool createNewSolid, out bool solidsInterfere, out Solid3d commonVolumeSolid)
        {
            var min = new Point3d(System.Math.Max(minPoint.X, otherSolid.minPoint.X), System.Math.Max(minPoint.Y, otherSolid.minPoint.Y), System.Math.Max(minPoint.Z, otherSolid.minPoint.Z));
            var max = new Point3d(System.Math.Min(maxPoint.X, otherSolid.maxPoint.X), System.Math.Min(maxPoint.Y, otherSolid.maxPoint.Y), System.Math.Min(maxPoint.Z, otherSolid.maxPoint.Z));
            solidsInterfere = min.X < max.X && min.Y < max.Y && min.Z < max.Z;
            commonVolumeSolid = solidsInterfere && createNewSolid ? new Solid3d { minPoint = min, maxPoint = max } : null;
        }
    }
}
