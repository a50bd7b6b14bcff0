// Stand-in for the host CAD program's PromptFileNameResult: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptFileNameResult : PromptResult
    {
        internal PromptFileNameResult(PromptStatus status, string stringResult) : base(status, stringResult) { }
    }
}
