// Stand-in for the building-systems layer's ConduitFitting: not the real host.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class ConduitFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbConduitFitting";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainConduit;
    }
}
