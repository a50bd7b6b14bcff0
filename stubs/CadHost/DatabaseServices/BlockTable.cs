// Stand-in for the host CAD program's BlockTable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class BlockTable : SymbolTable
    {
    }
}
