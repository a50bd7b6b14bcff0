// Stand-in for the host's Body (Autodesk.Aec.Modeler): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Modeler
{
    public class Body
    {
        public Body() { }
        public Point3d Centroid { get; set; }
    }
}
