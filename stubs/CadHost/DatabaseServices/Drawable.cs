// Stand-in for the host CAD program's Drawable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Drawable : Runtime.RXObject
    {

        protected Drawable() { }
        protected Drawable(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public ObjectId Id => this is DBObject o ? o.ObjectId : ObjectId.Null;

        /// <summary>Draws the drawable into a view-independent pass; true when that is all of it. The stand-in's
        /// own objects have nothing to draw beyond themselves; a plug-in's entity overrides this.</summary>
        public virtual bool WorldDraw(GraphicsInterface.WorldDraw wd) => true;

        public virtual void ViewportDraw(GraphicsInterface.ViewportDraw vd) { }

        /// <summary>Sets the traits the drawable draws with; returns the host's flags (none here).</summary>
        public virtual int SetAttributes(GraphicsInterface.DrawableTraits traits) => 0;
    }
}
