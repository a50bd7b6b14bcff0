// Stand-in for the host CAD program's RegAppTableRecord: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class RegAppTableRecord : SymbolTableRecord
    {
    }
}
