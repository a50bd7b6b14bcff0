// Stand-in for the host CAD program's rows of a block properties table: not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockPropertiesTableRowCollection
    {
        private readonly BlockPropertiesTable table;
        internal readonly List<BlockPropertiesTableRow> Items = new List<BlockPropertiesTableRow>();

        internal BlockPropertiesTableRowCollection(BlockPropertiesTable table) { this.table = table; }

        public int Count => Items.Count;
        public BlockPropertiesTableRow this[int index] => Items[index];
        public int GetIndex(BlockPropertiesTableRow row) => Items.IndexOf(row);

        public void AddItem() => AddAt(Items.Count);

        public void AddAt(int index)
        {
            table.AssertWriteEnabled();
            var row = new BlockPropertiesTableRow(table);
            for (int i = 0; i < table.Columns.Count; i++) row.Cells[i] = table.Columns[i].DefaultValue;
            Items.Insert(index, row);
        }

        public void Remove(int index) { table.AssertWriteEnabled(); Items.RemoveAt(index); }

        public void Move(int from, int to)
        {
            table.AssertWriteEnabled();
            var row = Items[from];
            Items.RemoveAt(from);
            Items.Insert(to, row);
        }

        /// <summary>Orders the rows by one column's values (numbers as numbers, empty first).</summary>
        public void Sort(BlockPropertiesTableColumn column, bool ascending)
        {
            table.AssertWriteEnabled();
            int c = table.Columns.GetIndex(column);
            var sorted = new List<BlockPropertiesTableRow>(Items);
            sorted.Sort((a, b) => Compare(a.Cells[c], b.Cells[c]) * (ascending ? 1 : -1));
            Items.Clear();
            Items.AddRange(sorted);
        }

        internal static int Compare(ResultBuffer a, ResultBuffer b)
        {
            object x = ParameterValueSet.First(a), y = ParameterValueSet.First(b);
            if (x == null || y == null) return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            if (x is string || y is string) return string.Compare(x.ToString(), y.ToString(), System.StringComparison.CurrentCulture);
            return ParameterValueSet.Number(x).CompareTo(ParameterValueSet.Number(y));
        }
    }
}
