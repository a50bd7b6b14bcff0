// Stand-in for the host's AcadExtrudedSurface (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadExtrudedSurface : AcadObject
    {
    }
}
