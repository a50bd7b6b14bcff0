// Stand-in for the building-systems layer's pipe system definition: not the real host.
namespace Autodesk.Aec.Building.Piping.DatabaseServices
{
    public class PipeSystemDefinition : Autodesk.Aec.Building.DatabaseServices.SystemDefinition
    {
    }
}
