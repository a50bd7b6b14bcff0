/*
 * Works on the target drawing around an export. InitialNewDB copies the source's layers in before
 * any objects arrive, and FinalizeNewDb sets the current layer. The dimension helpers walk the
 * target's model space to clear redundant text overrides and to rebuild dimension blocks, and one
 * scales a cloned dimension by its viewport's scale. Each pass opens and commits its own
 * transaction, except AdjustDimensionHeight, which works on a dimension its caller passes in.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Prepares the new drawing before the export (the source's layers, so exported objects keep
    /// their layers' looks) and finishes it afterwards (current layer, dimensions brought up to date).
    /// </summary>
    internal sealed class SetupDatabase
    {
        internal void InitialNewDB(Database sourceDb, ObjectId layoutId, Database targetDb)
        {
            // The target transaction is nested inside the source transaction and is committed
            // before it.
            using (Transaction st = sourceDb.TransactionManager.StartTransaction())
            using (Transaction tt = targetDb.TransactionManager.StartTransaction())
            {
                LayerTable sourceLayers = (LayerTable)st.GetObject(sourceDb.LayerTableId, OpenMode.ForRead);
                LayerTable targetLayers = (LayerTable)tt.GetObject(targetDb.LayerTableId, OpenMode.ForWrite);
                foreach (ObjectId id in sourceLayers)
                {
                    LayerTableRecord src = (LayerTableRecord)st.GetObject(id, OpenMode.ForRead);
                    LayerTableRecord dst;
                    // A layer that already exists in the target keeps its id, but its settings are
                    // overwritten by the source's.
                    if (targetLayers.Has(src.Name))
                    {
                        dst = (LayerTableRecord)tt.GetObject(targetLayers[src.Name], OpenMode.ForWrite);
                    }
                    else
                    {
                        dst = new LayerTableRecord();
                        dst.Name = src.Name;
                        targetLayers.Add(dst);
                        tt.AddNewlyCreatedDBObject(dst, true);
                    }
                    // Only the color and the on, frozen and locked states are copied.
                    dst.Color = src.Color;
                    dst.IsOff = src.IsOff;
                    dst.IsFrozen = src.IsFrozen;
                    dst.IsLocked = src.IsLocked;
                }
                tt.Commit();
                st.Commit();
            }
        }

        /// <summary>The new drawing's current layer is the source's, where it has one of that name.</summary>
        internal void FinalizeNewDb(Database sourceDb, Database targetDb, ObjectId paperspaceViewportId)
        {
            using (Transaction tt = targetDb.TransactionManager.StartTransaction())
            {
                LayerTableRecord clayer = sourceDb.Clayer.GetObject(OpenMode.ForRead) as LayerTableRecord;
                LayerTable targetLayers = (LayerTable)tt.GetObject(targetDb.LayerTableId, OpenMode.ForRead);
                // If the source's current layer has no match by name, the target's current layer
                // is left as it was.
                if (clayer != null && targetLayers.Has(clayer.Name))
                {
                    targetDb.Clayer = targetLayers[clayer.Name];
                }
                tt.Commit();
            }
        }

        /// <summary>Dimension text overrides that only restate the measurement are dropped.</summary>
        internal void ResetDimStyleText(Database targetDb)
        {
            ForEachDimension(targetDb, delegate (Dimension dim)
            {
                // The placeholder text stands for the measured value, and an empty text shows that
                // value too, so the override adds nothing.
                if (dim.DimensionText == "<>")
                {
                    dim.DimensionText = "";
                }
            });
        }

        internal void UpdateAllDimensions(Database targetDb)
        {
            // Forcing the recompute rebuilds each dimension's block from its current settings.
            ForEachDimension(targetDb, delegate (Dimension dim) { dim.RecomputeDimensionBlock(true); });
        }

        /// <summary>
        /// A dimension seen through a viewport at a scale keeps its size on the sheet: its overall
        /// scale is multiplied by the viewport's scale.
        /// </summary>
        internal static void AdjustDimensionHeight(ObjectId sourceObjId, Dimension dimension, Transaction trans, double customScale)
        {
            if (dimension == null || customScale == 0)
            {
                return;
            }
            // Reading the scale from the source dimension keeps the result independent of whatever
            // the clone already holds. The clone's own value is used only when the source id does
            // not open as a dimension.
            Dimension source = sourceObjId.IsValid ? sourceObjId.GetObject(OpenMode.ForRead) as Dimension : null;
            double dimscale = source != null ? source.Dimscale : dimension.Dimscale;
            // For example, a source scale of 2 and a custom scale of -0.5 give 1.0, because the
            // sign of the viewport scale is dropped.
            dimension.Dimscale = dimscale * Math.Abs(customScale);
        }

        private static void ForEachDimension(Database db, Action<Dimension> action)
        {
            using (Transaction tt = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord ms = (BlockTableRecord)tt.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                foreach (ObjectId id in ms)
                {
                    Dimension dim = tt.GetObject(id, OpenMode.ForRead) as Dimension;
                    if (dim != null)
                    {
                        // Only dimensions are opened for write; all other model space objects stay
                        // open for read.
                        dim.UpgradeOpen();
                        action(dim);
                    }
                }
                tt.Commit();
            }
        }
    }
}
