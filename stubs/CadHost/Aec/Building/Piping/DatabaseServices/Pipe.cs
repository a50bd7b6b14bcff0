// Stand-in for the building-systems layer's Pipe: not the real host.
namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class Pipe : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        internal const string RXClassName = "AecbDbPipe";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainPiping;
    }
}
