// Stand-in for the host CAD program's DoubleCollection: not the real host.
namespace Autodesk.AutoCAD.Geometry
{
    public class DoubleCollection : System.Collections.Generic.List<double>
    {
    }
}
