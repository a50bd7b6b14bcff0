// Stand-in for the building-systems layer's query flag state: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum QueryFlagState
    {
        QueryDontCare = 0,
        QueryOn = 1,
        QueryOff = 2,
    }
}
