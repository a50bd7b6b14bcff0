// Stand-in for the host's AcadHatch (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadHatch : AcadObject
    {
    }
}
