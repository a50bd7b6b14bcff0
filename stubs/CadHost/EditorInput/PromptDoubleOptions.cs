// Stand-in for the host CAD program's PromptDoubleOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptDoubleOptions : PromptNumericalOptions
    {
        private double defaultValue;

        public PromptDoubleOptions(string message) : base(message) { }
        public PromptDoubleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public double DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
    }
}
