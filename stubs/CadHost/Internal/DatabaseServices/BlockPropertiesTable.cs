// Stand-in for the host CAD program's block properties table: not the real host. A node of a block's
// evaluation graph whose rows give sets of values to parameters and attributes. In the drawing text its
// columns are ColumnList="handle[/property];..." and its rows RowList="v|v;v|v" (values as text).
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    public class BlockPropertiesTable : BlockParameter
    {
        public enum AuditErrorType
        {
            Unevaluatable,
            Duplicate,
            MissingReference,
            InvalidCellType,
            NotAllowed,
            OutOfValueSet,
            EvaluationFailed,
        }

        public class AuditError
        {
            public AuditErrorType Type { get; internal set; }
            public int RowIndex { get; internal set; }
            public int ColumnIndex { get; internal set; }
            public int[] RowIndices { get; internal set; } = new int[0];
        }

        private bool mustMatch = true;
        private string columnText = "";
        private string rowText = "";
        private BlockPropertiesTableColumnCollection columns;
        private BlockPropertiesTableRowCollection rows;

        public bool MustMatch { get => mustMatch; set { AssertWriteEnabled(); mustMatch = value; } }

        public BlockPropertiesTableColumnCollection Columns { get { Build(); return columns; } }
        public BlockPropertiesTableRowCollection Rows { get { Build(); return rows; } }

        public string ColumnList
        {
            get
            {
                if (columns == null) return columnText;
                var items = new List<string>();
                foreach (var c in columns.Items) items.Add(c.ObjectId.Handle + (c.PropertyName == null ? "" : "/" + c.PropertyName));
                return string.Join(";", items);
            }
            set { AssertWriteEnabled(); columnText = value ?? ""; columns = null; rows = null; }
        }

        public string RowList
        {
            get
            {
                if (rows == null) return rowText;
                var lines = new List<string>();
                foreach (var r in rows.Items)
                {
                    var cells = new List<string>();
                    foreach (var cell in r.Cells)
                    {
                        var v = ParameterValueSet.First(cell);
                        cells.Add(v is System.IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v?.ToString() ?? "");
                    }
                    lines.Add(string.Join("|", cells));
                }
                return string.Join(";", lines);
            }
            set { AssertWriteEnabled(); rowText = value ?? ""; columns = null; rows = null; }
        }

        private void Build()
        {
            if (columns != null) return;
            columns = new BlockPropertiesTableColumnCollection(this);
            rows = new BlockPropertiesTableRowCollection(this);
            foreach (var item in columnText.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = item.Split('/');
                Database.TryGetObjectId(new Handle(System.Convert.ToInt64(parts[0], 16)), out ObjectId id);
                columns.Items.Add(new BlockPropertiesTableColumn(id, parts.Length > 1 ? parts[1] : null));
            }
            foreach (var line in rowText.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                var row = new BlockPropertiesTableRow(this);
                var cells = line.Split('|');
                for (int c = 0; c < columns.Count && c < cells.Length; c++)
                    using (var p = columns[c].Parameter) row.Cells[c] = BlockPropertiesTableRow.ToBuffer(p.DataType, cells[c]);
                rows.Items.Add(row);
            }
        }

        /// <summary>The table's faults: empty cells, values outside a value set, rows that repeat another.</summary>
        public AuditError[] Audit()
        {
            var errors = new List<AuditError>();
            for (int r = 0; r < Rows.Count; r++)
                for (int c = 0; c < Columns.Count; c++)
                {
                    var cell = Rows[r][c];
                    if (ParameterValueSet.First(cell) == null) { errors.Add(new AuditError { Type = AuditErrorType.InvalidCellType, RowIndex = r, ColumnIndex = c }); continue; }
                    using (var p = Columns[c].Parameter)
                        if (p.ValueSet != null && !p.ValueSet.ValueIsLegal(cell))
                            errors.Add(new AuditError { Type = AuditErrorType.OutOfValueSet, RowIndex = r, ColumnIndex = c });
                }
            for (int r = 0; r < Rows.Count; r++)
                for (int s = r + 1; s < Rows.Count; s++)
                {
                    bool same = Columns.Count > 0;
                    for (int c = 0; c < Columns.Count && same; c++) same = BlockPropertiesTableRowCollection.Compare(Rows[r][c], Rows[s][c]) == 0;
                    if (same) errors.Add(new AuditError { Type = AuditErrorType.Duplicate, RowIndex = r, RowIndices = new[] { r, s } });
                }
            return errors.ToArray();
        }
    }
}
