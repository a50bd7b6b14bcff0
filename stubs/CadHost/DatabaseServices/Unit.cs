// Stand-in for the host CAD program's length units: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Unit
    {
        Feet = 2,
        Millimeters = 4,
    }
}
