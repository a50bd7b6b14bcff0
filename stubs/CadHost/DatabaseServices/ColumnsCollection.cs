// Stand-in for the host's ColumnsCollection (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ColumnsCollection
    {
        private readonly Table table;
        internal ColumnsCollection(Table table) { this.table = table; }
        public int Count => table.ColumnCount;
    }
}
