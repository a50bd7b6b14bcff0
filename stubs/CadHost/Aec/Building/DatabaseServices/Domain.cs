// Stand-in for the building-systems layer's domain of a system or connector: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum Domain
    {
        Electrical,
        CableTray,
        Conduit,
        DomainHvac,
        kHvac = DomainHvac,
        DomainPiping,
        DomainCableTray = CableTray,
        DomainConduit = Conduit,
        HVAC = DomainHvac,
        Pipe = DomainPiping,
        Electric = Electrical,
        Duct = DomainHvac,
        NotSet = -1,
    }
}
