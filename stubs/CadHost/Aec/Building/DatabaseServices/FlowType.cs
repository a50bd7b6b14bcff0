// Stand-in for the building-systems layer's flow direction of a connector: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum FlowType
    {
        FlowUInOut,
        FlowUIn,
        FlowUOut,
    }
}
