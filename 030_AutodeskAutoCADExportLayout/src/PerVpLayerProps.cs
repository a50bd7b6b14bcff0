using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Moves a viewport's per-viewport layer settings onto an exported entity, which no longer
    /// has a viewport: a layer frozen in the viewport hides the entity.
    /// </summary>
    internal static class PerVpLayerProps
    {
        internal static void SimpleEntityPerVpProps(Entity ent, ObjectId viewportId)
        {
            if (ent == null || viewportId.IsNull || !viewportId.IsValid)
            {
                return;
            }
            Viewport vp = viewportId.GetObject(OpenMode.ForRead) as Viewport;
            if (vp == null)
            {
                return;
            }
            // The entity may be a copy in another drawing: the layer is matched by name.
            LayerTable layers = vp.Database.LayerTableId.GetObject(OpenMode.ForRead) as LayerTable;
            string layerName = ent.Layer;
            if (layers != null && layers.Has(layerName) && vp.IsLayerFrozenInViewport(layers[layerName]))
            {
                ent.Visible = false;
            }
        }
    }
}
