// Stand-in for the host's MemberInterference (Autodesk.Aec.Structural.DatabaseServices): not the real host.

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public class MemberInterference : Autodesk.Aec.DatabaseServices.ImpObject
    {
        public MemberInterference() { }
    }
}
