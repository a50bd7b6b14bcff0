/*
 * Holds the exchange requirement text that the MEP customizer's Initialize assigns.
 */
namespace Autodesk.Aec.Ifc.Interop.res
{
    class AecbIfcDNTResource
    {
        public static readonly string IFC_EXCHANGEREQUIREMENT = "Architecture, BuildingServices";
    }
}
