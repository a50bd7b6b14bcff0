// Stand-in for the host CAD program's PromptNestedEntityOptions: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptNestedEntityOptions : PromptEntityOptions
    {
        public PromptNestedEntityOptions(string message) : base(message) { }
    }
}
