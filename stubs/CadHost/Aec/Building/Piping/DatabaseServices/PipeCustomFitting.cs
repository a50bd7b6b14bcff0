// Stand-in for the building-systems layer's PipeCustomFitting: not the real host.
namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class PipeCustomFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbPipeCustomFitting";
        protected override Autodesk.Aec.Building.DatabaseServices.Domain DefaultDomain => Autodesk.Aec.Building.DatabaseServices.Domain.DomainPiping;
    }
}
