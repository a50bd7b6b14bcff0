using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ExportLayout.Wrappers
{
    using Interop = Autodesk.AutoCAD.Runtime.Interop;

    public sealed class AcInternalSvc
    {
        /// <summary>
        /// The native result is ignored, so an invalid viewport number does not raise an error.
        /// </summary>
        public static void SetCurrentViewport(int vpNumber)
        {
            Module1.acedSetCurrentVPort(vpNumber);
        }

        public static void SwitchToModelSpace()
        {
            // A non-OK status is rethrown as the host's managed exception.
            Acad.ErrorStatus es = (Acad.ErrorStatus)Module1.acedMspaceModelDoc();
            if (es != Acad.ErrorStatus.eOk)
            {
                Interop.ThrowExceptionForErrorStatus((int)es);
            }
        }

        /// <summary>
        /// Gives the clones in the target space the draw order their sources have in the source
        /// space: the clones take, among themselves, the places of the target's draw order in the
        /// order of their sources.
        /// </summary>
        public static void bindSortEntsDict(BlockTableRecord targetSpace, ObjectId sourceSpaceId, IdMapping idMap)
        {
            if (targetSpace == null || sourceSpaceId.IsNull || idMap == null)
            {
                return;
            }
            BlockTableRecord sourceSpace = (BlockTableRecord)sourceSpaceId.GetObject(OpenMode.ForRead);
            DrawOrderTable sourceOrder = (DrawOrderTable)sourceSpace.DrawOrderTableId.GetObject(OpenMode.ForRead);
            ObjectIdCollection clones = new ObjectIdCollection();
            foreach (ObjectId sourceId in sourceOrder.GetFullDrawOrder(0))
            {
                if (!idMap.Contains(sourceId))
                {
                    continue;
                }
                ObjectId cloneId = idMap[sourceId].Value;
                if (!cloneId.IsNull && !cloneId.IsErased && cloneId.Database == targetSpace.Database)
                {
                    clones.Add(cloneId);
                }
            }
            if (clones.Count > 1)
            {
                DrawOrderTable targetOrder = (DrawOrderTable)targetSpace.DrawOrderTableId.GetObject(OpenMode.ForWrite);
                targetOrder.SetRelativeDrawOrder(clones);
            }
        }

        /// <summary>
        /// Detaches a hatch from the boundary objects that keep it associative, so a hatch and its
        /// clone are no longer tied to each other's boundary.
        /// </summary>
        public static void uprootHatchReactor(ObjectId hatchId)
        {
            Hatch hatch = hatchId.GetObject(OpenMode.ForWrite, false, true) as Hatch;
            if (hatch != null && hatch.Associative)
            {
                hatch.Associative = false;
            }
        }
    }
}
