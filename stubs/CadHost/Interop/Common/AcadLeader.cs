// Stand-in for the host's AcadLeader (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadLeader : AcadObject
    {
    }
}
