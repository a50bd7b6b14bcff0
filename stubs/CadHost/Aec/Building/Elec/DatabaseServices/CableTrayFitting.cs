// Stand-in for the building-systems layer's CableTrayFitting: not the real host.
namespace Autodesk.Aec.Building.Elec.DatabaseServices
{
    public class CableTrayFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbCableTrayFitting";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainCableTray;
    }
}
