// Stand-in for the host CAD program's Drawable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Drawable : Runtime.RXObject
    {
    }
}
