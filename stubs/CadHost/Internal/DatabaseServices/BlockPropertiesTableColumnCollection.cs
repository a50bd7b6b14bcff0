// Stand-in for the host CAD program's columns of a block properties table: not the real host.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockPropertiesTableColumnCollection
    {
        private readonly BlockPropertiesTable table;
        internal readonly List<BlockPropertiesTableColumn> Items = new List<BlockPropertiesTableColumn>();

        internal BlockPropertiesTableColumnCollection(BlockPropertiesTable table) { this.table = table; }

        public int Count => Items.Count;
        public BlockPropertiesTableColumn this[int index] => Items[index];
        public int GetIndex(BlockPropertiesTableColumn column) => Items.IndexOf(column);

        /// <summary>Adds a column; every row gets an empty cell for it.</summary>
        public void AddItem(ObjectId id, string propertyName)
        {
            table.AssertWriteEnabled();
            Items.Add(new BlockPropertiesTableColumn(id, propertyName));
            foreach (var row in table.Rows.Items) row.Cells.Add(new ResultBuffer());
        }

        public void Remove(BlockPropertiesTableColumn column)
        {
            table.AssertWriteEnabled();
            int index = Items.IndexOf(column);
            if (index < 0) return;
            Items.RemoveAt(index);
            foreach (var row in table.Rows.Items) row.Cells.RemoveAt(index);
        }

        public void Move(BlockPropertiesTableColumn column, int newIndex)
        {
            table.AssertWriteEnabled();
            int index = Items.IndexOf(column);
            Items.RemoveAt(index);
            Items.Insert(newIndex, column);
            foreach (var row in table.Rows.Items) { var cell = row.Cells[index]; row.Cells.RemoveAt(index); row.Cells.Insert(newIndex, cell); }
        }

        /// <summary>Whether the object (and property; null = the object itself) is a column.</summary>
        public bool ContainsColumn(ObjectId id, string propertyName)
        {
            foreach (var c in Items)
                if (c.ObjectId == id && string.Equals(c.PropertyName, string.IsNullOrEmpty(propertyName) ? null : propertyName, System.StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }
}
