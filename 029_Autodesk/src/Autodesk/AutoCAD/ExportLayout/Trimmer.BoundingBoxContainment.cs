using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    public sealed partial class Trimmer
    {
        /// <summary>
        /// Compares the entity's box with the boundary's box: no overlap is outside, a box within the
        /// boundary's box is inside, anything else (or extents that cannot be had) is on the boundary.
        /// </summary>
        private static Containment CheckBoundingBoxContainment(Entity ent, Entity boundary)
        {
            Extents3d entExt, bndExt;
            try
            {
                entExt = GeometricExtentsCalculator.GetGeometricExtents(ent);
                bndExt = GeometricExtentsCalculator.GetGeometricExtents(boundary);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                return Containment.OnBoundary;
            }
            if (entExt.MaxPoint.X < bndExt.MinPoint.X || entExt.MinPoint.X > bndExt.MaxPoint.X ||
                entExt.MaxPoint.Y < bndExt.MinPoint.Y || entExt.MinPoint.Y > bndExt.MaxPoint.Y)
            {
                return Containment.OutsideBoundary;
            }
            if (entExt.MinPoint.X >= bndExt.MinPoint.X && entExt.MaxPoint.X <= bndExt.MaxPoint.X &&
                entExt.MinPoint.Y >= bndExt.MinPoint.Y && entExt.MaxPoint.Y <= bndExt.MaxPoint.Y)
            {
                return Containment.InsideBoundary;
            }
            return Containment.OnBoundary;
        }
    }
}
