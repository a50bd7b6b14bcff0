// Stand-in for the host's AcadMLeader (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadMLeader : AcadObject
    {
    }
}
