// Stand-in for the building-systems layer's field indexes: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum IndexProperties
    {
        kIndex_1 = 1,
    }
}
