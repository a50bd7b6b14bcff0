/*
 * Computes a bounding box for an entity, handling two kinds of entity specially before falling
 * back to the entity's own GeometricExtents. For a multi-insert it grows the box of the single
 * insert by the span of the whole array. Columned MText with more than one column is exploded, and
 * the boxes of its column pieces are joined. Other MText gets a box built from its location,
 * actual width, actual height and rotation. Every other entity returns GeometricExtents unchanged.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    public sealed class GeometricExtentsCalculator
    {
        public static Extents3d GetGeometricExtents(Entity ent)
        {
            // Spans are measured along the unit X and Y axes of the block transform, so a rotated
            // array grows along its own rows and columns. For example, 3 columns at spacing 10 and
            // 2 rows at spacing 5, unrotated, give the offset vector (20,5,0). A single row or
            // column adds nothing along that axis.
            if (ent is MInsertBlock)
            {
                MInsertBlock mi = ent as MInsertBlock;
                double columnCount = mi.Columns;
                // Span is spacing times (count - 1), e.g. 3 columns at spacing 10 gives 20, the
                // last column's origin.
                double miWidth = mi.ColumnSpacing * (columnCount - 1);
                double rowCount = mi.Rows;
                double miHeight = mi.RowSpacing * (rowCount - 1);
                Matrix3d blockTrans = mi.BlockTransform;
                CoordinateSystem3d cs3d = blockTrans.CoordinateSystem3d;
                Vector3d rowDirection = cs3d.Yaxis;
                Vector3d rowDirectionNormal = rowDirection.GetNormal();

                Vector3d extVecRow = miHeight * rowDirectionNormal;
                Vector3d colDirection = cs3d.Xaxis;
                Vector3d colDirectionNormal = colDirection.GetNormal();
                Vector3d extVecColumn = miWidth * colDirectionNormal;

                Vector3d extVecMax = extVecColumn + extVecRow;
                Extents3d miExt = ent.GeometricExtents;
                miExt.ExpandBy(extVecMax);
                return miExt;
            }
            MText mtext = ent as MText;
            if (mtext != null)
            {
                if (mtext.ColumnType != ColumnType.NoColumns)
                {
                    // Only text with more than one column is split. A single column falls through
                    // to the box of the whole MText.
                    if (mtext.ColumnCount > 1)
                    {
                        Extents3d lExt = new Extents3d();
                        bool exploded = true;
                        DBObjectCollection lPieces = new DBObjectCollection();
                        try
                        {
                            // A failed explode is swallowed. lPieces then stays empty, exploded
                            // stays true, and the box of the whole text is returned instead.
                            mtext.Explode(lPieces);
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception)
                        {
                        }
                        if (lPieces.Count > 0)
                        {
                            for (int i = 0; i < lPieces.Count; i++)
                            {
                                DBObject obj = lPieces[i];
                                MText segment = obj as MText;
                                if (segment != null)
                                {
                                    Extents3d columnExtents = AccurateMTextExtents(segment);
                                    // The first column's box starts the sum, so the origin of the
                                    // empty box is not taken in.
                                    if (exploded)
                                    {
                                        lExt = columnExtents;
                                    }
                                    else
                                    {
                                        lExt.AddExtents(columnExtents);
                                    }
                                    exploded = false;
                                }
                                // Each piece is disposed whether or not it was MText, because none
                                // of the pieces is kept.
                                obj.Dispose();
                            }
                        }
                        lPieces.Dispose();
                        // exploded is cleared only after a column box has been taken. False here
                        // therefore means lExt holds at least one column, and true means no MText
                        // piece was found.
                        if (!exploded)
                        {
                            return lExt;
                        }
                    }
                }
                return AccurateMTextExtents(mtext);
            }
            return ent.GeometricExtents;
        }

        /// <summary>
        /// Treats Location as the top-left corner of the text rectangle. For Location (10,20,0),
        /// width 5 and height 2, the box spans (10,18,0) to (15,20,0). A null mtext returns the
        /// placeholder box from (-1,-1,-1) to (0,0,0).
        /// </summary>
        protected static Extents3d AccurateMTextExtents(MText mtext)
        {
            Extents3d ext = new Extents3d();
            ext.Set(new Point3d(-1, -1, -1), new Point3d(0, 0, 0));

            if (mtext != null)
            {
                double width = mtext.ActualWidth;
                double height = mtext.ActualHeight;
                Point3d loc = mtext.Location;
                ext.Set(loc, loc);
                Point3d lowerLeft = new Point3d(loc.X, loc.Y - height, loc.Z);
                ext.AddPoint(lowerLeft);
                Point3d upperRight = new Point3d(loc.X + width, loc.Y, loc.Z);
                ext.AddPoint(upperRight);
                Point3d lowerRight = new Point3d(loc.X + width, loc.Y - height, loc.Z);
                ext.AddPoint(lowerRight);
                double rot = mtext.Rotation;
                // Rotations within 0.000001 of zero are treated as no rotation. Otherwise the box
                // is transformed by a rotation about Location around the text normal.
                if (rot >= .000001 || rot <= -.000001)
                {
                    Vector3d normal = mtext.Normal;
                    Matrix3d m3d = Matrix3d.Rotation(rot, normal, loc);
                    ext.TransformBy(m3d);
                }
            }
            return ext;
        }
    }
}
