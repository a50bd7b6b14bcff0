/*
 * Adjusts hatch pattern scales in the new drawing in two steps. First, for each viewport, the
 * clones of its source hatches have their pattern scale multiplied by the viewport's custom scale.
 * Later, a list of hatch ids, paired by index with annotation scales, is re-evaluated.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Keeps hatch patterns the size they had on the sheet: a cloned model space hatch's pattern is
    /// scaled by the viewport's scale, and at the end each hatch is re-evaluated at its viewport's
    /// annotation scale when annotative.
    /// </summary>
    internal sealed class HatchScale
    {
        internal void HatchScaleObjects(ObjectId viewportId, IdMapping idMap, ObjectIdCollection sourceIds)
        {
            Viewport vp = viewportId.GetObject(OpenMode.ForRead) as Viewport;
            // Viewport number 1 is the layout's own paper space view, so its hatches keep their
            // scale.
            if (vp == null || vp.Number == 1)
            {
                return;
            }
            foreach (ObjectId sourceId in sourceIds)
            {
                if (!idMap.Contains(sourceId))
                {
                    continue;
                }
                ObjectId cloneId = idMap[sourceId].Value;
                Hatch hatch = cloneId.IsValid ? cloneId.GetObject(OpenMode.ForWrite) as Hatch : null;
                if (hatch != null)
                {
                    // For example, a pattern scale of 1 seen through a viewport at custom scale
                    // 0.5 becomes 0.5.
                    hatch.PatternScale = hatch.PatternScale * vp.CustomScale;
                }
            }
        }

        internal void UpdateHatchBoundaries(ObjectIdCollection hatchIds, DoubleCollection annoScales)
        {
            if (hatchIds == null || annoScales == null)
            {
                return;
            }
            // With no ids, no transaction is started; using accepts null, and the loop does not
            // run.
            using (Transaction tt = hatchIds.Count == 0 ? null : hatchIds[0].Database.TransactionManager.StartTransaction())
            {
                // Ids and scales are matched by position, and entries beyond the shorter list are
                // ignored.
                for (int i = 0; i < hatchIds.Count && i < annoScales.Count; i++)
                {
                    Hatch hatch = tt.GetObject(hatchIds[i], OpenMode.ForWrite, false, true) as Hatch;
                    if (hatch == null || hatch.IsErased)
                    {
                        continue;
                    }
                    if (AnnoObjectHandler.IsObjectAnnotative(hatch) && annoScales[i] != 0)
                    {
                        // For example, pattern scale 2 with annotation scale 0.5 becomes 4. An
                        // annotation scale of 0 is skipped so that nothing is divided by zero.
                        hatch.PatternScale = hatch.PatternScale / annoScales[i];
                    }
                    hatch.EvaluateHatch(true);
                }
                if (tt != null)
                {
                    tt.Commit();
                }
            }
        }
    }
}
