using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Trims an exported entity to a viewport boundary: an entity outside is erased, one inside is
    /// kept, a line or a polyline across the boundary is cut to it, and a block reference across the
    /// boundary is exploded into the owner and its pieces trimmed in turn.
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

            Polyline pline = ent as Polyline;
            if (pline != null)
            {
                ClipPolyline(pline, box, trans, owner, eraseOutside);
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

        /// <summary>One segment of a polyline, or what is left of it inside the box.</summary>
        private sealed class Piece
        {
            internal Point3d Start, End;
            internal double Bulge, StartWidth, EndWidth;
        }

        /// <summary>
        /// Cuts a polyline segment by segment as a line is cut. The pieces left that join up stay one
        /// polyline: the first in this one, each other in a copy added to the owner. Nothing left: erased.
        /// An arc segment is not cut: it stays whole while its chord reaches into the box.
        /// </summary>
        private static void ClipPolyline(Polyline pline, Extents3d box, Transaction trans, BlockTableRecord owner, bool eraseOutside)
        {
            int n = pline.NumberOfVertices;
            bool cut = false;
            List<List<Piece>> runs = new List<List<Piece>>();
            for (int i = 0; i < (pline.Closed ? n : n - 1); i++)
            {
                Point3d p0 = pline.GetPoint3dAt(i), p1 = pline.GetPoint3dAt((i + 1) % n);
                Piece piece = new Piece { Bulge = pline.GetBulgeAt(i), StartWidth = pline.GetStartWidthAt(i), EndWidth = pline.GetEndWidthAt(i) };
                if (!ClipToBox(p0, p1, box, out piece.Start, out piece.End))
                {
                    cut = true;
                    continue;
                }
                if (piece.Bulge != 0)
                {
                    piece.Start = p0;
                    piece.End = p1;
                }
                cut |= !piece.Start.IsEqualTo(p0) || !piece.End.IsEqualTo(p1);
                List<Piece> run = runs.Count > 0 ? runs[runs.Count - 1] : null;
                if (run == null || !run[run.Count - 1].End.IsEqualTo(piece.Start))
                    runs.Add(run = new List<Piece>());
                run.Add(piece);
            }
            if (!cut)
                return;
            pline.UpgradeOpen();
            if (runs.Count == 0)
            {
                if (eraseOutside)
                    pline.Erase();
                return;
            }
            // A closed polyline cut elsewhere than at its first vertex: its last run goes on into the first.
            List<Piece> last = runs[runs.Count - 1];
            if (pline.Closed && runs.Count > 1 && last[last.Count - 1].End.IsEqualTo(runs[0][0].Start))
            {
                last.AddRange(runs[0]);
                runs[0] = last;
                runs.RemoveAt(runs.Count - 1);
            }
            for (int r = 0; r < runs.Count; r++)
            {
                Polyline target = r == 0 ? pline : (Polyline)pline.Clone();
                while (target.NumberOfVertices > 0)
                    target.RemoveVertexAt(0);
                target.Closed = false;
                foreach (Piece piece in runs[r])
                    target.AddVertexAt(target.NumberOfVertices, new Point2d(piece.Start.X, piece.Start.Y), piece.Bulge, piece.StartWidth, piece.EndWidth);
                Point3d end = runs[r][runs[r].Count - 1].End;
                target.AddVertexAt(target.NumberOfVertices, new Point2d(end.X, end.Y), 0, 0, 0);
                if (r > 0)
                {
                    owner.UpgradeOpen();
                    owner.AppendEntity(target);
                    trans.AddNewlyCreatedDBObject(target, true);
                }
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
