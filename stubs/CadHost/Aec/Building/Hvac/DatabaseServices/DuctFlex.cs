// Stand-in for the building-systems layer's DuctFlex: not the real host.
namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctFlex : Autodesk.Aec.Building.DatabaseServices.MultiSegment
    {
        internal const string RXClassName = "AecbDbDuctFlex";
    }
}
