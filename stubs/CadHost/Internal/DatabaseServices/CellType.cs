// Stand-in for the host CAD program's kinds of table cell value: not the real host.
namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public enum CellType
    {
        Unknown = 0,
        Integer,
        Double,
        CharPtr,
        Bool,
    }
}
