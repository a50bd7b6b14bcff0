// Stand-in for the host CAD program's PromptEntityResult: not the real host.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, string stringResult, ObjectId id, Point3d picked) : base(status, stringResult)
        {
            ObjectId = id;
            PickedPoint = picked;
        }

        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }
}
