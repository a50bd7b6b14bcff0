/*
 * Supplies two fixed column-name strings for per-row type and weight data.
 */
namespace Autodesk.AutoCAD.AuthoringEnvironment
{

    internal class ColumnName
    {
        public ColumnName()
        {
        }

        public static string RowType = "__RowType";
        public static string RowWeight = "__RowWeight";
    }
}
