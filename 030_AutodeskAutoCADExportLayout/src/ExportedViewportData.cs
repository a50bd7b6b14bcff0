/*
 * Holds, for one source viewport, the values an export gathers and later reads back: the transform
 * and scales taken from its view, the ids of its clip and of the boundary made in the target
 * drawing, and two id collections of source objects, one to clone and one to draw. Every property
 * except IsPaperspace can be set after construction. Dispose releases both collections.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ExportLayout
{
    /// <summary>
    /// What the engine keeps about one source viewport during an export: its view transform and
    /// scales, its boundary in the target drawing, and the objects it exports.
    /// </summary>
    internal sealed class ExportedViewportData : IDisposable
    {
        internal ExportedViewportData(bool isPaperspace)
        {
            IsPaperspace = isPaperspace;
            // An identity transform and scales of 1.0 leave points and sizes unchanged until the
            // viewport's real values are set.
            ViewportTransform = Matrix3d.Identity;
            SourceViewportCustomScale = 1.0;
            SourceViewportAnnotationScale = 1.0;
            SourceObjectIdsForClone = new ObjectIdCollection();
            SourceObjectIdsForDraw = new ObjectIdCollection();
        }

        internal bool IsPaperspace { get; private set; }
        internal Matrix3d ViewportTransform { get; set; }
        internal double SourceViewportCustomScale { get; set; }
        internal double SourceViewportAnnotationScale { get; set; }
        internal Vector3d SourceViewDirection { get; set; }
        internal double SourceViewTwistAngle { get; set; }
        internal ObjectId SourceVpClipObjectId { get; set; }
        internal ObjectId ClonedVpNonRectClipObjId { get; set; }
        internal ObjectId TargetVpBoundaryId { get; set; }
        internal bool TargetVpBoundaryIsTemporary { get; set; }
        internal bool IsBoundaryInvisible { get; set; }
        internal ObjectId SourceViewportId { get; set; }
        internal ObjectIdCollection SourceObjectIdsForClone { get; set; }
        internal ObjectIdCollection SourceObjectIdsForDraw { get; set; }

        public void Dispose()
        {
            // Each collection is set to null after it is disposed, so a second Dispose call skips
            // it.
            if (SourceObjectIdsForClone != null)
            {
                SourceObjectIdsForClone.Dispose();
                SourceObjectIdsForClone = null;
            }
            if (SourceObjectIdsForDraw != null)
            {
                SourceObjectIdsForDraw.Dispose();
                SourceObjectIdsForDraw = null;
            }
        }
    }
}
