// Stand-in for the host CAD program's TextStyleTable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class TextStyleTable : SymbolTable
    {
    }
}
