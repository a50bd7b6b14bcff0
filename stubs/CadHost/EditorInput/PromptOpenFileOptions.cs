// Stand-in for the host CAD program's PromptOpenFileOptions: not the real host. The stand-in reads the file name
// as a typed line.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptOpenFileOptions : PromptOptions
    {
        public PromptOpenFileOptions(string message) : base(message) { }

        public string DialogCaption { get; set; }
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
    }
}
