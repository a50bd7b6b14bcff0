// Stand-in for the host CAD program's WorldDraw (a view-independent drawing pass): not the real host.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class WorldDraw : Runtime.RXObject
    {
        public abstract WorldGeometry Geometry { get; }
        public abstract SubEntityTraits SubEntityTraits { get; }
    }
}
