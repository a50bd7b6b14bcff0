// Stand-in for the host's AcadLoftedSurface (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadLoftedSurface : AcadObject
    {
    }
}
