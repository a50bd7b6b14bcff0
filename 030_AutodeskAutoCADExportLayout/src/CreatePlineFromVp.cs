using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// The outline of a rectangular viewport as a closed polyline on the sheet.
    /// </summary>
    internal static class CreatePlineFromVp
    {
        internal static Polyline CreatePolylineFromViewport(Viewport vp)
        {
            double halfWidth = vp.Width / 2.0;
            double halfHeight = vp.Height / 2.0;
            Point3d c = vp.CenterPoint;
            Polyline pl = new Polyline();
            pl.AddVertexAt(0, new Point2d(c.X - halfWidth, c.Y - halfHeight), 0, 0, 0);
            pl.AddVertexAt(1, new Point2d(c.X + halfWidth, c.Y - halfHeight), 0, 0, 0);
            pl.AddVertexAt(2, new Point2d(c.X + halfWidth, c.Y + halfHeight), 0, 0, 0);
            pl.AddVertexAt(3, new Point2d(c.X - halfWidth, c.Y + halfHeight), 0, 0, 0);
            pl.Closed = true;
            pl.Elevation = c.Z;
            return pl;
        }

        /// <summary>
        /// Gives the outline the viewport's look: its colour, and its layer where the target
        /// drawing has a layer of that name.
        /// </summary>
        internal static void SetPolylineProps(Polyline pl, Viewport vp)
        {
            if (pl == null || vp == null)
            {
                return;
            }
            pl.Color = vp.Color;
            pl.LineWeight = vp.LineWeight;
            if (pl.Database != null)
            {
                LayerTable layers = pl.Database.LayerTableId.GetObject(OpenMode.ForRead) as LayerTable;
                if (layers != null && layers.Has(vp.Layer))
                {
                    pl.Layer = vp.Layer;
                }
            }
        }
    }
}
