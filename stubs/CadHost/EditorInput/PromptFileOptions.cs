// Stand-in for the host CAD program's PromptFileOptions (file dialog or file-name prompt): not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class PromptFileOptions : PromptOptions
    {
        protected PromptFileOptions(string message) : base(message) { }

        public string DialogCaption { get; set; }
        public string DialogName { get; set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public string InitialDirectory { get; set; }
        public string InitialFileName { get; set; }
        public bool AllowUrls { get; set; }
    }
}
