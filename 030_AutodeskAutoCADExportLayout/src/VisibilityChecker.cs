/*
 * Filters a set of entity ids inside one transaction on the viewport's database. Each entity's
 * geometric extents are moved by the given matrix, and only their X and Y are compared with the
 * rectangle the viewport covers on the sheet. Ids that do not open as entities are dropped, and an
 * id that is not a viewport gives an empty result.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Picks the model space objects that a viewport shows: those whose box, moved onto the sheet
    /// by the viewport's transform, meets the viewport's rectangle. Objects without extents are kept.
    /// </summary>
    internal static class VisibilityChecker
    {
        internal static ObjectIdCollection GetVisibleObjects(ObjectIdCollection ids, ObjectId viewportId, Matrix3d viewToWorld)
        {
            ObjectIdCollection visible = new ObjectIdCollection();
            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = trans.GetObject(viewportId, OpenMode.ForRead, false, true) as Viewport;
                if (vp == null)
                {
                    return visible;
                }
                // The rectangle comes from the viewport's centre and size: a viewport centred at
                // (10,5) with width 8 and height 4 spans x 6..14 and y 3..7.
                double minX = vp.CenterPoint.X - vp.Width / 2.0, maxX = vp.CenterPoint.X + vp.Width / 2.0;
                double minY = vp.CenterPoint.Y - vp.Height / 2.0, maxY = vp.CenterPoint.Y + vp.Height / 2.0;
                foreach (ObjectId id in ids)
                {
                    Entity ent = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
                    if (ent == null)
                    {
                        continue;
                    }
                    Extents3d ext;
                    try
                    {
                        ext = GeometricExtentsCalculator.GetGeometricExtents(ent);
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception)
                    {
                        // An entity whose extents cannot be computed is kept rather than risk
                        // dropping something the viewport shows.
                        visible.Add(id);
                        continue;
                    }
                    ext.TransformBy(viewToWorld);
                    // This is a closed interval test on both axes, so a box that only touches an
                    // edge of the rectangle still counts as visible.
                    if (ext.MaxPoint.X >= minX && ext.MinPoint.X <= maxX && ext.MaxPoint.Y >= minY && ext.MinPoint.Y <= maxY)
                    {
                        visible.Add(id);
                    }
                }
                trans.Commit();
            }
            return visible;
        }
    }
}
