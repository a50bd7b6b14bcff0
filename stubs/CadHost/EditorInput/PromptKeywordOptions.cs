// Stand-in for the host CAD program's PromptKeywordOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
    }
}
