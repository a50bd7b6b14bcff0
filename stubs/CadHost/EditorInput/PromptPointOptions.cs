// Stand-in for the host CAD program's PromptPointOptions: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
        public bool LimitsChecked { get; set; }
    }
}
