// Stand-in for the building-systems layer's system definition (the base of duct, pipe and electrical
// system definitions): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public class SystemDefinition : Autodesk.Aec.DatabaseServices.DictionaryRecord
    {
    }
}
