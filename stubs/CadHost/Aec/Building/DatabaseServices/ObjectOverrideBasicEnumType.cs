// Stand-in for the building-systems layer's ObjectOverrideBasicEnumType (where a style comes from): not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum ObjectOverrideBasicEnumType
    {
        Standard,
        CrossReferenced,
    }
}
