// Stand-in for the host's TrimPlane (Autodesk.Aec.Structural.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class TrimPlane
    {
        public TrimPlane() { }
        public Plane Plane { get; set; }
    }
}
