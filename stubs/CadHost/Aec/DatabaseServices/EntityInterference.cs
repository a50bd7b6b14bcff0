// Stand-in for the host's EntityInterference (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class EntityInterference : ImpObject
    {
        public EntityInterference() { }
    }
}
