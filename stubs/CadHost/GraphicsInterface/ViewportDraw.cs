// Stand-in for the host CAD program's ViewportDraw (a drawing pass for one viewport): not the real host.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class ViewportDraw : Runtime.RXObject
    {
        public abstract WorldGeometry Geometry { get; }
        public abstract SubEntityTraits SubEntityTraits { get; }
    }
}
