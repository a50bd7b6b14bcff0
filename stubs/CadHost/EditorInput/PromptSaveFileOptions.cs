// Stand-in for the host CAD program's PromptSaveFileOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptSaveFileOptions : PromptFileOptions
    {
        public PromptSaveFileOptions(string message) : base(message) { }
    }
}
