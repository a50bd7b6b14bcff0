// Stand-in for the host CAD program's PromptNestedEntityOptions: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptNestedEntityOptions : PromptOptions
    {
        public PromptNestedEntityOptions(string message) : base(message) { }
        public PromptNestedEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowNone { get; set; }
        public Point3d NonInteractivePickPoint { get; set; }
        public bool UseNonInteractivePickPoint { get; set; }
    }
}
