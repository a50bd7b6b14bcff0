// Stand-in for the host's AcadSweptSurface (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadSweptSurface : AcadObject
    {
    }
}
