// Stand-in for the host's ResolvedMaterial (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class ResolvedMaterial
    {
        public ResolvedMaterial() { }
        public int ComponentId { get; set; } = -1;
        public string ComponentName { get; set; } = "";
        public string EntityClassName { get; set; } = "";
        public bool IsOverride { get; set; }
        public AcDb.ObjectId MaterialId { get; set; }
        public string StyleClassName { get; set; } = "";
        public string StyleName { get; set; } = "";
    }
}
