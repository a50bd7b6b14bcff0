// Stand-in for the host's Slab (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Slab : SlabBase
    {
        public Slab() { }
    }
}
