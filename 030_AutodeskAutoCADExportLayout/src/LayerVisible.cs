using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Whether an entity's layer shows through a viewport: the layer is on, not frozen, and not
    /// frozen in that viewport.
    /// </summary>
    internal static class LayerVisible
    {
        internal static bool IsEntityOnVisibleLayer(Entity ent, Viewport viewport)
        {
            if (ent == null || ent.LayerId.IsNull)
            {
                return true;
            }
            LayerTableRecord layer = ent.LayerId.GetObject(OpenMode.ForRead) as LayerTableRecord;
            if (layer == null)
            {
                return true;
            }
            if (layer.IsOff || layer.IsFrozen)
            {
                return false;
            }
            return viewport == null || viewport.Database != ent.Database || !viewport.IsLayerFrozenInViewport(ent.LayerId);
        }

        /// <summary>A new collection of the entities whose layer shows through the viewport.</summary>
        internal static ObjectIdCollection EntitiesOnVisibleLayer(ObjectIdCollection ids, ObjectId viewportId)
        {
            ObjectIdCollection visible = new ObjectIdCollection();
            using (Transaction trans = viewportId.Database.TransactionManager.StartTransaction())
            {
                Viewport vp = trans.GetObject(viewportId, OpenMode.ForRead, false, true) as Viewport;
                foreach (ObjectId id in ids)
                {
                    Entity ent = trans.GetObject(id, OpenMode.ForRead, false, true) as Entity;
                    if (ent != null && IsEntityOnVisibleLayer(ent, vp))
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
