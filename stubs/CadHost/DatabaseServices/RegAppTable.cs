// Stand-in for the host CAD program's RegAppTable (registered application names): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class RegAppTable : SymbolTable
    {
    }
}
