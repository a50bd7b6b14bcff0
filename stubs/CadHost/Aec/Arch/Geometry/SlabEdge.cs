// Stand-in for the host's SlabEdge (Autodesk.Aec.Arch.Geometry): not the real host.

namespace Autodesk.Aec.Arch.Geometry
{
    public class SlabEdge : RoofSegment
    {
        public SlabEdge() { }
    

        public Autodesk.AutoCAD.DatabaseServices.ObjectId StyleId { get; set; }
        public bool HasStyle => !StyleId.IsNull;
    }
}
