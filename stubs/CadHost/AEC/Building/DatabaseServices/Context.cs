// Stand-in for the building-systems layer's data-field contexts: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum Context
    {
        Undefined = 0,
        EngineeringCircuit
    }
}
