// Stand-in for the host's RowsCollection (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class RowsCollection
    {
        private readonly Table table;
        internal RowsCollection(Table table) { this.table = table; }
        public int Count => table.RowCount;
    }
}
