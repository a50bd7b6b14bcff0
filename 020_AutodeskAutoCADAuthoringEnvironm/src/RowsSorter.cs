using System.Collections;
using System.Windows.Forms;
using Autodesk.AutoCAD.Internal.DatabaseServices;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Orders the grid's rows as the block properties table orders its rows (each grid row's Tag
    /// is its table row), so the grid follows a sort done on the table.
    /// </summary>
    internal class RowsSorter : IComparer
    {
        private BlockPropertiesTable mTable;

        public RowsSorter(BlockPropertiesTable table)
        {
            mTable = table;
        }

        public int Compare(object x, object y)
        {
            return Index((DataGridViewRow)x).CompareTo(Index((DataGridViewRow)y));
        }

        private int Index(DataGridViewRow row)
        {
            BlockPropertiesTableRow tableRow = row.Tag as BlockPropertiesTableRow;
            // Rows not yet in the table (the new row) stay last.
            return tableRow == null ? int.MaxValue : mTable.Rows.GetIndex(tableRow);
        }
    }
}
