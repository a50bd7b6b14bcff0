// Stand-in for the host CAD program's SamplerStatus: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum SamplerStatus
    {
        OK = 0,
        NoChange = 1,
        Cancel = 2
    }
}
