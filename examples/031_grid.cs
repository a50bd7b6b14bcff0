// Example for part 031: a ConDataGridControl in a form with three columns and four rows (virtual mode),
// sorted on the "Name" column, then a value found. Run (from the repo root, after the build):
//   MONO_PATH=out xvfb-run -a csharp -r:out/031_ConDataGrid.dll -r:System.Windows.Forms.dll -r:System.Drawing.dll examples/031_grid.cs
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConDataGrid;

class GridExample
{
    static List<string[]> rows = new List<string[]> {
        new[] { "Walls", "7", "2024-01-02" }, new[] { "Doors", "3", "2024-02-03" },
        new[] { "Roof", "1", "2024-03-04" }, new[] { "Anno", "12", "2024-04-05" } };
    static Form form;
    static ConDataGridView grid;

    public static void Run()
    {
        form = new Form { Text = "ConDataGrid example", Width = 480, Height = 260 };
        var control = new ConDataGridControl { Dock = DockStyle.Fill };
        form.Controls.Add(control);
        grid = control.GetGridViewControl();
        grid.AddColumn(new ColumnInfo("Name", "", 32, ColumnValueType.Text, false));
        grid.AddColumn(new ColumnInfo("Count", "0", 8, ColumnValueType.Numeric, false));
        grid.AddColumn(new ColumnInfo("Date", "", 10, ColumnValueType.DateTime, true));
        grid.Init();
        grid.CellValueNeeded += (s, e) => e.Value = rows[e.RowIndex][e.ColumnIndex];
        grid.UserSortingOnColumn += OnSort;
        form.Shown += OnShown;
        Application.Run(form);
    }

    static void OnSort(object sender, UserSortingOnColumnEventArgs e)
    {
        int c = e.IndexOfColumnSorted;
        int sign = e.SortOrder == SortOrder.Ascending ? 1 : -1;
        rows.Sort((a, b) => sign * string.Compare(a[c], b[c], StringComparison.Ordinal));
        grid.SetColumnSortState(c, e.SortOrder);
        grid.Invalidate();
    }

    static void OnShown(object sender, EventArgs e)
    {
        grid.SetRowCount(rows.Count);
        // A left double-click on the "Name" header: the grid raises UserSortingOnColumn for column 0.
        grid.GetType().BaseType.GetMethod("OnColumnHeaderMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)) });
        Console.WriteLine("Sorted on Name (" + grid.GetColumnSortState(0) + "):");
        for (int r = 0; r < grid.RowCount; r++)
            Console.WriteLine("  " + grid.Rows[r].Cells[0].Value + " | " + grid.Rows[r].Cells[1].Value + " | " + grid.Rows[r].Cells[2].Value);
        grid.SetCurrentCell(0, 0, true);
        Console.WriteLine("FindNext(\"Roof\"): " + grid.FindNext("Roof", StringComparison.OrdinalIgnoreCase, true));
        int col, row;
        grid.GetCurrentCell(out col, out row);
        Console.WriteLine("Found at row " + row + ", column " + col);
        form.Close();
    }
}

GridExample.Run();
