// Stand-in for the building-systems layer's DuctCustomFitting: not the real host.
namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctCustomFitting : Autodesk.Aec.Building.DatabaseServices.Fitting
    {
        internal const string RXClassName = "AecbDbDuctCustomFitting";
    }
}
