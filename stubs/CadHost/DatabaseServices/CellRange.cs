// Stand-in for the host's CellRange (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The cells of a table, by row and column.</summary>
    public class CellRange
    {
        private readonly Table table;
        internal CellRange(Table table) { this.table = table; }
        public Cell this[int row, int column] => table.CellAt(row, column);
    }
}
