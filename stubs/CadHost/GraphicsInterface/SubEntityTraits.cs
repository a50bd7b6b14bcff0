// Stand-in for the host CAD program's SubEntityTraits (the settings a drawing pass draws with): not the real host.
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class SubEntityTraits : Runtime.RXObject
    {
        public abstract Colors.EntityColor TrueColor { get; set; }
        public abstract DatabaseServices.ObjectId Layer { get; set; }
        public abstract DatabaseServices.ObjectId LineType { get; set; }
        public abstract DatabaseServices.LineWeight LineWeight { get; set; }
        public abstract double LineTypeScale { get; set; }
    }
}
