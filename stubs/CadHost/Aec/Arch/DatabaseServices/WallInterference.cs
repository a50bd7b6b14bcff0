// Stand-in for the host's WallInterference (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class WallInterference : Autodesk.Aec.DatabaseServices.ImpObject
    {
        public WallInterference() { }
    }
}
