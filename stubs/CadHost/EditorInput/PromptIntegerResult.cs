// Stand-in for the host CAD program's PromptIntegerResult: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, string stringResult, int value) : base(status, stringResult) { Value = value; }
        public int Value { get; }
    }
}
