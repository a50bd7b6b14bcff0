// Stand-in for the building-systems layer's CableTray: not the real host.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class CableTray : Autodesk.Aec.Building.DatabaseServices.Segment
    {
        internal const string RXClassName = "AecbDbCableTray";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainCableTray;
    }
}
