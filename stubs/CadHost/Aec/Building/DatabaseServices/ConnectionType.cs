// Stand-in for the building-systems layer's connection types of part ends: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum ConnectionType
    {
        kUnknown = 0,
        kWildCard = 1,
    }
}
