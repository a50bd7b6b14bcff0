// Stand-in for the host's NestedGridInfillArch (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridInfillArch : NestedGridInfillDefinition
    {
        public NestedGridInfillArch() { }
        public AcDb.ObjectId InfillStyleId { get; set; }
        public bool FlipX { get; set; }
        public bool FlipY { get; set; }
        public bool FlipZ { get; set; }
        public void GetOrientation(out bool flipX, out bool flipY, out bool flipZ) { flipX = FlipX; flipY = FlipY; flipZ = FlipZ; }
    }
}
