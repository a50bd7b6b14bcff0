using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Trims an exported entity to a viewport boundary: an entity outside is erased, one inside is
    /// kept, a line across the boundary is cut to it, and a block reference across the boundary is
    /// exploded into the owner and its pieces trimmed in turn.
    /// </summary>
    internal sealed class GeometryTrimmer
    {
        internal void RecursiveTrim(Entity ent, Entity boundary, ViewportDataCache vpCache, Transaction trans,
            BlockTableRecord owner, double customScale, bool eraseOutside)
        {
            if (ent == null || boundary == null || ent.IsErased || ent.ObjectId == boundary.ObjectId)
            {
                return;
            }
            using (Trimmer trimmer = new Trimmer())
            {
                trimmer.CheckContainment(ent, boundary);
                if (trimmer.HasAccurateResults)
                {
                    if (trimmer.EntityCompletelyOutside && eraseOutside)
                    {
                        ent.UpgradeOpen();
                        ent.Erase();
                    }
                    return;
                }
            }

            Extents3d box = boundary.GeometricExtents;
            Line line = ent as Line;
            if (line != null)
            {
                Point3d start, end;
                ent.UpgradeOpen();
                if (ClipToBox(line.StartPoint, line.EndPoint, box, out start, out end))
                {
                    line.StartPoint = start;
                    line.EndPoint = end;
                }
                else if (eraseOutside)
                {
                    line.Erase();
                }
                return;
            }

            if (DatabaseUtilities.IsTrueBlockReference(ent))
            {
                DBObjectCollection pieces = new DBObjectCollection();
                ent.Explode(pieces);
                owner.UpgradeOpen();
                foreach (DBObject piece in pieces)
                {
                    Entity part = piece as Entity;
                    if (part == null)
                    {
                        continue;
                    }
                    owner.AppendEntity(part);
                    trans.AddNewlyCreatedDBObject(part, true);
                    RecursiveTrim(part, boundary, vpCache, trans, owner, customScale, eraseOutside);
                }
                ent.UpgradeOpen();
                ent.Erase();
            }
        }

        /// <summary>Cuts a segment to a box in the XY plane (Liang-Barsky); false when nothing is left.</summary>
        private static bool ClipToBox(Point3d p0, Point3d p1, Extents3d box, out Point3d start, out Point3d end)
        {
            double t0 = 0.0, t1 = 1.0;
            double dx = p1.X - p0.X, dy = p1.Y - p0.Y;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { p0.X - box.MinPoint.X, box.MaxPoint.X - p0.X, p0.Y - box.MinPoint.Y, box.MaxPoint.Y - p0.Y };
            start = p0;
            end = p1;
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0) return false;
                    continue;
                }
                double t = q[i] / p[i];
                if (p[i] < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
                else { if (t < t0) return false; if (t < t1) t1 = t; }
            }
            Vector3d d = p1 - p0;
            start = p0 + d * t0;
            end = p0 + d * t1;
            return t1 > t0;
        }
    }
}
