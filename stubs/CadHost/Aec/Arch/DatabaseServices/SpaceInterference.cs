// Stand-in for the host's SpaceInterference (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class SpaceInterference : Autodesk.Aec.DatabaseServices.ImpObject
    {
        public SpaceInterference() { }
    }
}
