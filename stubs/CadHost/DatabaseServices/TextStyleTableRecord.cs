// Stand-in for the host CAD program's TextStyleTableRecord: not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed class TextStyleTableRecord : SymbolTableRecord
    {
    }
}
