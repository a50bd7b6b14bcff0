/*
 * Exercises a virtual-mode grid control hosted in a shown form. GridForm adds three columns and
 * wires CellValueNeeded and CellValuePushed to its own Rows list. It shows the form before setting
 * the row count, so every value the grid displays or writes passes through that list. Each test
 * builds a fresh GridForm in a using block and acts on the grid: header double-click sorting, find
 * and replace, clipboard copy and paste, and display-index lookup. It then checks either the
 * grid's reported state or the Rows list itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConDataGrid;
using Xunit;

namespace Tests.P031
{
    /// <summary>A shown form holding a ConDataGridControl in virtual mode over a small table.</summary>
    sealed class GridForm : IDisposable
    {
        public readonly Form Form = new Form { Width = 480, Height = 260 };
        public readonly ConDataGridView Grid;
        /// <summary>
        /// Backing store for the grid: the outer index is the row and the inner index the column
        /// (Name, Count, Date), matching the three AddColumn calls below. Row 2's "Roof wall" gives
        /// the find and replace tests a match that sits inside a longer string.
        /// </summary>
        public readonly List<string[]> Rows = new List<string[]> {
            new[] { "Walls", "7", "2024-01-02" }, new[] { "Doors", "3", "2024-02-03" },
            new[] { "Roof wall", "1", "2024-03-04" } };

        public GridForm()
        {
            var control = new ConDataGridControl { Dock = DockStyle.Fill };
            Form.Controls.Add(control);
            Grid = control.GetGridViewControl();
            Grid.AddColumn(new ColumnInfo("Name", "", 32, ColumnValueType.Text, false));
            Grid.AddColumn(new ColumnInfo("Count", "0", 8, ColumnValueType.Numeric, false));
            // The last argument is true only for this column, and GetColumnInfo(2) later reports
            // ReadOnly, so that argument is the column's read-only flag.
            Grid.AddColumn(new ColumnInfo("Date", "", 10, ColumnValueType.DateTime, true));
            // Init runs after all three columns are added; the sort-state test depends on a column
            // added after Init getting no sort state.
            Grid.Init();
            // Both handlers index Rows directly, so the grid must never ask for a row at or past
            // Rows.Count; SetRowCount below keeps it within the list.
            Grid.CellValueNeeded += (s, e) => e.Value = Rows[e.RowIndex][e.ColumnIndex];
            Grid.CellValuePushed += (s, e) => Rows[e.RowIndex][e.ColumnIndex] = (string)e.Value;
            // The form is shown and pending messages are pumped with DoEvents after the row count
            // is set, so the grid has laid out its rows before a test selects or edits them.
            Form.Show();
            Grid.SetRowCount(Rows.Count);
            Application.DoEvents();
        }

        public void DoubleClickHeader(int column)
        {
            // The protected OnColumnHeaderMouseDoubleClick is reached through reflection on
            // DataGridView. Row index -1 addresses the header row, and the inner MouseEventArgs
            // carries a click count of 2, as a real double-click on that header would.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Grid, new object[] { new DataGridViewCellMouseEventArgs(column, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)) });
        }

        public void Dispose() { Form.Close(); Form.Dispose(); }
    }

    public class ConDataGridTests
    {
        [Fact]
        public void HeaderDoubleClickAsksToSortAscendingThenDescending()
        {
            using (var g = new GridForm())
            {
                var asked = new List<SortOrder>();
                // The handler records each requested order and stores it with SetColumnSortState,
                // so the grid's state after one double-click is what the next one starts from.
                g.Grid.UserSortingOnColumn += (s, e) => { Assert.Equal(1, e.IndexOfColumnSorted); asked.Add(e.SortOrder); g.Grid.SetColumnSortState(1, e.SortOrder); };
                g.DoubleClickHeader(1);
                g.DoubleClickHeader(1);
                Assert.Equal(new[] { SortOrder.Ascending, SortOrder.Descending }, asked.ToArray());
                Assert.Equal(SortOrder.Descending, g.Grid.GetColumnSortState(1));
                g.Grid.ClearColumnSortStates();
                Assert.Equal(SortOrder.None, g.Grid.GetColumnSortState(1));
            }
        }

        [Fact]
        public void SortStateIsKeptOnlyForColumnsPresentAtInit()
        {
            using (var g = new GridForm())
            {
                // Column 3 is added after the constructor ran Init, so setting its sort state has
                // no effect and reading it back gives None.
                g.Grid.AddColumn(new ColumnInfo("Late", "", 4, ColumnValueType.Text, false));
                g.Grid.SetColumnSortState(3, SortOrder.Ascending);
                Assert.Equal(SortOrder.None, g.Grid.GetColumnSortState(3));
            }
        }

        [Fact]
        public void FindNextMovesToTheMatchingRowAndReplaceAllPushesNewValues()
        {
            using (var g = new GridForm())
            {
                // SetCurrentCell takes the column first and then the row, so (0, 0) is the Name
                // cell of the first row and the search starts there.
                g.Grid.SetCurrentCell(0, 0, true);
                // A case-insensitive search for "Roof" starting at row 0 lands on row 2 ("Roof
                // wall"). "Slab" appears in no cell, so the next search gives NotFind.
                Assert.Equal(ConDataGridView.FindReplaceResult.Find, g.Grid.FindNext("Roof", StringComparison.OrdinalIgnoreCase, true));
                g.Grid.GetCurrentCell(out int col, out int row);
                Assert.Equal(2, row);
                Assert.Equal(ConDataGridView.FindReplaceResult.NotFind, g.Grid.FindNext("Slab", StringComparison.OrdinalIgnoreCase, true));

                g.Grid.SetCurrentCell(0, 0, true);
                // Each match is rewritten in place and pushed into Rows through CellValuePushed.
                // "Walls" becomes "Panels" because its "Wall" prefix matches case-insensitively,
                // and "Roof wall" becomes "Roof Panel". "Doors" has no match and is left as it
                // was.
                Assert.Equal(ConDataGridView.FindReplaceResult.Find, g.Grid.ReplaceAll("wall", "Panel", StringComparison.OrdinalIgnoreCase, true));
                Assert.Equal("Panels", g.Rows[0][0]);
                Assert.Equal("Roof Panel", g.Rows[2][0]);
                Assert.Equal("Doors", g.Rows[1][0]);
            }
        }

        [Fact]
        public void ReplaceInAReadOnlyGridIsRefused()
        {
            using (var g = new GridForm())
            {
                g.Grid.IsGridReadOnly = true;
                g.Grid.SetCurrentCell(2, 0, true);
                // With the whole grid read-only, ReplaceAll reports ReadOnly and the dates in Rows
                // stay unchanged.
                Assert.Equal(ConDataGridView.FindReplaceResult.ReadOnly, g.Grid.ReplaceAll("2024", "1999", StringComparison.Ordinal, true));
                Assert.Equal("2024-01-02", g.Rows[0][2]);
            }
        }

        [Fact]
        public void CopyPutsTheSelectedCellOnTheClipboardAndPasteFillsTheCurrentCell()
        {
            using (var g = new GridForm())
            {
                g.Grid.SetCurrentCell(0, 1, true);
                // The current cell is row 1's Name; the clipboard text is only checked to contain
                // it, not to equal it.
                g.Grid.OnEditCopy();
                Assert.Contains("Doors", Clipboard.GetText());

                Clipboard.SetText("Slab");
                g.Grid.SetCurrentCell(0, 0, true);
                // The paste puts the cell into edit mode; EndEdit commits it so CellValuePushed
                // writes "Slab" into Rows.
                g.Grid.OnEditPaste();
                g.Grid.EndEdit();
                Assert.Equal("Slab", g.Rows[0][0]);
            }
        }

        [Fact]
        public void ColumnsAreFoundAndOrderedByDisplayIndex()
        {
            using (var g = new GridForm())
            {
                // FromDispIndex maps a display index back to a column index. With no reordering
                // the two are equal, and an index past the last column gives -1.
                Assert.Equal(1, g.Grid.FromDispIndex(1));
                Assert.Equal(-1, g.Grid.FromDispIndex(3));
                // The list is built out of display order and includes a null. After sorting with
                // ColumnDisplayIndexComparer, the null comes first and the columns follow in
                // display order.
                var columns = new List<DataGridViewColumn> { g.Grid.Columns[2], null, g.Grid.Columns[0], g.Grid.Columns[1] };
                columns.Sort(new ColumnDisplayIndexComparer());
                Assert.Null(columns[0]);
                Assert.Equal(new[] { "Name", "Count", "Date" }, new[] { columns[1].Name, columns[2].Name, columns[3].Name });
                Assert.True(g.Grid.GetColumnInfo(2, out ColumnInfo info) && info.ReadOnly);
            }
        }
    }
}
