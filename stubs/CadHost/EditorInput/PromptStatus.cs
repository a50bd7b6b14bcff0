// Stand-in for the host CAD program's PromptStatus: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        Error = -5001,
        Cancel = -5002,
        Keyword = -5005,
        None = 5000,
        Modeless = 5027,
        Other = 5028,
        OK = 5100
    }
}
