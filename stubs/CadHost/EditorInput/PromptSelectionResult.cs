// Stand-in for the host CAD program's PromptSelectionResult: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }
}
