// Stand-in for the host's RoofSlab (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class RoofSlab : SlabBase
    {
        public RoofSlab() { }
    }
}
