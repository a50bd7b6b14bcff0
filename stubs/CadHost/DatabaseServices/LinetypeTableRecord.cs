// Stand-in for the host CAD program's LinetypeTableRecord: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class LinetypeTableRecord : SymbolTableRecord
    {
    }
}
