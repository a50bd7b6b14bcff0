// Stand-in for the host CAD program's LayerTable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LayerTable : SymbolTable
    {
    }
}
