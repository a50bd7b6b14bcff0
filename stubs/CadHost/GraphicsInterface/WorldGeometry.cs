// Stand-in for the host CAD program's WorldGeometry (what a drawing pass draws into): not the real host.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class WorldGeometry : Runtime.RXObject
    {
        /// <summary>Draws a drawable (an entity, which may draw other entities in turn).</summary>
        public abstract bool Draw(DatabaseServices.Drawable value);
    }
}
