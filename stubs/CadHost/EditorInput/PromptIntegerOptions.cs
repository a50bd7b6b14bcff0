// Stand-in for the host CAD program's PromptIntegerOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptIntegerOptions : PromptNumericalOptions
    {
        private int defaultValue;

        public PromptIntegerOptions(string message) : base(message) { }
        public PromptIntegerOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public int DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
        public int LowerLimit { get; set; } = int.MinValue;
        public int UpperLimit { get; set; } = int.MaxValue;
    }
}
