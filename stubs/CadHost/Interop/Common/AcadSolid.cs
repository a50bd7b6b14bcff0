// Stand-in for the host's AcadSolid (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadSolid : AcadObject
    {
    }
}
