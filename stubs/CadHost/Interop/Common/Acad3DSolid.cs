// Stand-in for the host's Acad3DSolid (Autodesk.AutoCAD.Interop.Common): not the real host.

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface Acad3DSolid : AcadObject
    {
    }
}
