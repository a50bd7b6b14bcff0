// Stand-in for the building-systems layer's duct system definition: not the real host.
namespace Autodesk.Aec.Building.Hvac.DatabaseServices
{
    public class DuctSystemDefinition : Autodesk.Aec.Building.DatabaseServices.SystemDefinition
    {
    }
}
