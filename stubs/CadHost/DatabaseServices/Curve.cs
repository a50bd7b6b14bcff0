// Stand-in for the host CAD program's Curve (base of lines, polylines ...): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Curve : Entity
    {
    }
}
