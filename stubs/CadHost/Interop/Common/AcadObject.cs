// Stand-in for the host's automation type AcadObject (a drawing object as its COM clients see it): not the real host.
namespace Autodesk.AutoCAD.Interop.Common
{
    public interface AcadObject : IAcadObject
    {
        string Handle { get; }
        string ObjectName { get; }
    }
}
