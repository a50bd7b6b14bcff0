using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// Fixes cloned dimensions: the dimensions exported through a viewport are remembered, and
    /// after trimming a remembered dimension's block is computed again (its breaks follow the trim).
    /// </summary>
    internal sealed class DimensionScale
    {
        private readonly ObjectIdCollection _dimensions = new ObjectIdCollection();

        internal void DimensionScaleObjects(ObjectId viewportId, IdMapping idMap, ObjectIdCollection sourceIds)
        {
            foreach (ObjectId sourceId in sourceIds)
            {
                if (!idMap.Contains(sourceId))
                {
                    continue;
                }
                ObjectId cloneId = idMap[sourceId].Value;
                if (cloneId.IsValid && cloneId.GetObject(OpenMode.ForRead) is Dimension)
                {
                    _dimensions.Add(cloneId);
                }
            }
        }

        internal void UpdateDimBreak(Entity ent)
        {
            Dimension dim = ent as Dimension;
            if (dim != null && !dim.IsErased && _dimensions.Contains(dim.ObjectId))
            {
                dim.RecomputeDimensionBlock(true);
            }
        }
    }
}
