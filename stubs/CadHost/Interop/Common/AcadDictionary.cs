// Stand-in for the host's automation type AcadDictionary: not the real host.
namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadDictionary : AcadObject
    {
    }
}
