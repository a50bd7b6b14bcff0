// Stand-in for the host CAD program's PromptPointResult: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, string stringResult, Point3d value) : base(status, stringResult) { Value = value; }
        public Point3d Value { get; }
    }
}
