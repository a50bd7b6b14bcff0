// Stand-in for the building-systems layer's Conduit: not the real host.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class Conduit : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        internal const string RXClassName = "AecbDbConduit";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainConduit;
    }
}
