// Stand-in for the host CAD program's DrawableTraits (the traits a drawable sets before it draws): not the real host.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class DrawableTraits : SubEntityTraits
    {
    }
}
