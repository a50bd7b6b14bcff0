// Stand-in for the host's automation type AcadDatabase: not the real host.
namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadDatabase
    {
    }
}
