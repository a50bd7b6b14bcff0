// Stand-in for the host CAD program's ColumnType (columns of multiline text): not the real host.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ColumnType
    {
        NoColumns = 0,
        StaticColumns = 1,
        DynamicColumns = 2
    }
}
