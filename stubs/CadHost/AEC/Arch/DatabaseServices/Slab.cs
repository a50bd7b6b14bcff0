// Stand-in for the building-design layer's Slab object: not the real host.
namespace Autodesk.Aec.Arch.DatabaseServices
{
    public class Slab : SlabBase
    {
    }
}
