using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Column of the block properties table for a parameter whose value set is a list: its cells
    /// offer the list's values (as display text) in a drop-down.
    /// </summary>
    internal class ListValueSetColumn : DataGridViewComboBoxColumn
    {
        public ListValueSetColumn()
        {
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            FlatStyle = FlatStyle.Flat;
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }
    }
}
