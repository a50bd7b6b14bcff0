// Stand-in for the host's SlabInterference (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class SlabInterference : Autodesk.Aec.DatabaseServices.ImpObject
    {
        public SlabInterference() { }
    }
}
