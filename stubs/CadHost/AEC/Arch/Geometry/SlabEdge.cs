// Stand-in for the building-design layer's slab edge: not the real host.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabEdge
    {
        public ObjectId StyleId { get; set; }

        public bool HasStyle => !StyleId.IsNull;
    }
}
