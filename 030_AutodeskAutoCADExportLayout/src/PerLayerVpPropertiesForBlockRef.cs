/*
 * Gives a block reference a private anonymous copy of its block whenever any entity of the block
 * lies on a layer frozen in the given viewport, hiding those entities in the copy and repointing
 * the reference to it. Layer lookups go through the viewport's database. The new block is
 * registered with the top transaction, so the call needs an active transaction.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Applies a viewport's per-viewport layer settings inside a block reference: when an entity of
    /// the block is on a layer frozen in the viewport, the reference gets its own anonymous copy of
    /// the block with those entities hidden (the block itself is shared and stays as it is).
    /// </summary>
    internal sealed class PerLayerVpPropertiesForBlockRef
    {
        internal bool CreatedAnonymousBlock { get; private set; }

        internal void ApplyLVPToBlockReference(BlockReference br, ObjectId viewportId)
        {
            // Reset first, so a reused instance never reports a copy made by an earlier call.
            CreatedAnonymousBlock = false;
            if (br == null || br.Database == null || viewportId.IsNull || !viewportId.IsValid)
            {
                return;
            }
            Viewport vp = viewportId.GetObject(OpenMode.ForRead) as Viewport;
            LayerTable sourceLayers = vp.Database.LayerTableId.GetObject(OpenMode.ForRead) as LayerTable;
            BlockTableRecord block = br.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord;
            if (vp == null || sourceLayers == null || block == null)
            {
                return;
            }
            // Every id of the block is kept, not only the frozen ones, so the copy is complete.
            // For example, three entities with one on a frozen layer give a copy of three with one
            // invisible.
            ObjectIdCollection contents = new ObjectIdCollection();
            bool anyFrozen = false;
            foreach (ObjectId id in block)
            {
                contents.Add(id);
                Entity e = id.GetObject(OpenMode.ForRead) as Entity;
                if (e != null && sourceLayers.Has(e.Layer) && vp.IsLayerFrozenInViewport(sourceLayers[e.Layer]))
                {
                    anyFrozen = true;
                }
            }
            if (!anyFrozen)
            {
                return;
            }
            BlockTable bt = br.Database.BlockTableId.GetObject(OpenMode.ForWrite) as BlockTable;
            BlockTableRecord copy = new BlockTableRecord();
            // The name *U lets the database give the new block a unique anonymous name.
            copy.Name = "*U";
            copy.Origin = block.Origin;
            ObjectId copyId = bt.Add(copy);
            br.Database.TransactionManager.TopTransaction.AddNewlyCreatedDBObject(copy, true);
            using (IdMapping map = new IdMapping())
            {
                br.Database.DeepCloneObjects(contents, copyId, map, false);
                foreach (IdPair pair in map)
                {
                    Entity e = pair.Value.GetObject(OpenMode.ForWrite) as Entity;
                    if (e != null && sourceLayers.Has(e.Layer) && vp.IsLayerFrozenInViewport(sourceLayers[e.Layer]))
                    {
                        e.Visible = false;
                    }
                }
            }
            // Only this reference is repointed; other references to the same block keep the
            // unchanged original.
            br.BlockTableRecord = copyId;
            CreatedAnonymousBlock = true;
        }
    }
}
