// Stand-in for the host CAD program's PromptDistanceOptions: not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptDistanceOptions : PromptNumericalOptions
    {
        private double defaultValue;

        public PromptDistanceOptions(string message) : base(message) { }
        public PromptDistanceOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public double DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool Only2d { get; set; }
    }
}
