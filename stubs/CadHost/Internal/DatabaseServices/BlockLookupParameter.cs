// Stand-in for the host CAD program's lookup parameter: not the real host. A block parameter whose value
// a lookup action's output column sets.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockLookupParameter : BlockParameter
    {
    }
}
