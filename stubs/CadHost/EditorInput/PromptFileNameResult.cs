// Stand-in for the host CAD program's PromptFileNameResult: not the real host. StringResult is the file name.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptFileNameResult : PromptResult
    {
        internal PromptFileNameResult(PromptStatus status, string fileName) : base(status, fileName) { }
        public bool ReadOnly => false;
    }
}
