// Stand-in for the host CAD program's SubentityType: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SubentityType
    {
        Null = 0,
    }
}
