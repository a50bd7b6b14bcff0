// Stand-in for the host CAD program's PromptNestedEntityResult: not the real host (a pick holds no containers).
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptNestedEntityResult : PromptEntityResult
    {
        internal PromptNestedEntityResult(PromptStatus status, string stringResult, ObjectId id, Point3d picked) : base(status, stringResult, id, picked) { }
    }
}
