// Stand-in for the building-systems layer's PipeFitting: not the real host.
namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class PipeFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbPipeFitting";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainPiping;
    }
}
