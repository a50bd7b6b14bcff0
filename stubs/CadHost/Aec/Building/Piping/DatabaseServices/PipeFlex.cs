// Stand-in for the building-systems layer's PipeFlex: not the real host.
namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class PipeFlex : Autodesk.Aec.Building.DatabaseServices.MultiSegment
    {
        internal const string RXClassName = "AecbDbPipeFlex";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainPiping;
    }
}
