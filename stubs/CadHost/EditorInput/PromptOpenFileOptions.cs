// Stand-in for the host CAD program's PromptOpenFileOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptOpenFileOptions : PromptFileOptions
    {
        public PromptOpenFileOptions(string message) : base(message) { }

        public bool SearchPath { get; set; }
        public bool TransferRemoteFiles { get; set; }
    }
}
