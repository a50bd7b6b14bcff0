// Stand-in for the host CAD program's LinetypeTable: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LinetypeTable : SymbolTable
    {
    }
}
