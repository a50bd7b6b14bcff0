// Stand-in for the building-design layer's RoofSlab object: not the real host.
namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class RoofSlab : SlabBase
    {
    }
}
