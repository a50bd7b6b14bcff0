// Stand-in for the host CAD program's lookup action: not the real host. A node of a block's evaluation
// graph holding a lookup table: its columns (Columns="id,connection,dataType,units,output,invertible,
// unmatched;..." in the drawing text) and its cells, row by row (Cells="a|b|..."; "\" escapes a separator).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Internal.DatabaseServices
{
    /// <summary>
    /// Stores the lookup table as two escaped strings, Columns and Cells, and parses Columns again
    /// on every read of the descriptors or counts. The cells are row-major, so there are
    /// column-count cells per row. For example, two columns with Cells "a|1|b|2" give NumberOfRows
    /// 2, by integer division. The static checks compare trimmed cell text and report only the
    /// first hit, or leave the out array null.
    /// </summary>
    public class BlockLookupAction : DBObject
    {
        private uint nodeId;
        private string name = "";
        private string columns = "";
        private string cells = "";

        public uint NodeId { get => nodeId; set { AssertWriteEnabled(); nodeId = value; } }
        public string Name { get => name; set { AssertWriteEnabled(); name = value; } }
        public string Columns { get => columns; set { AssertWriteEnabled(); columns = value ?? ""; } }
        public string Cells { get => cells; set { AssertWriteEnabled(); cells = value ?? ""; } }

        private LookupColumnDescriptorCollection Descriptors()
        {
            var list = new LookupColumnDescriptorCollection();
            foreach (var col in Split(columns, ';'))
            {
                var f = Split(col, ',');
                list.Add(new LookupColumnDescriptor
                {
                    ConnectableId = uint.Parse(f[0], CultureInfo.InvariantCulture),
                    ConnectionName = f[1],
                    PropertyType = int.Parse(f[2], CultureInfo.InvariantCulture),
                    PropertyUnits = int.Parse(f[3], CultureInfo.InvariantCulture),
                    IsOutputColumn = f[4] == "1",
                    IsInvertible = f.Count > 5 && f[5] == "1",
                    UnmatchedValue = f.Count > 6 ? f[6] : "",
                });
            }
            return list;
        }

        public int NumberOfInputColumns => Descriptors().FindAll(d => !d.IsOutputColumn).Count;
        public int NumberOfOutputColumns => Descriptors().FindAll(d => d.IsOutputColumn).Count;
        public int NumberOfRows { get { int n = Descriptors().Count; return n == 0 ? 0 : Split(cells, '|').Count / n; } }

        /// <summary>The cells (strings, row after row) and the column descriptors.</summary>
        public void GetLookupTable(ref Array table, ref LookupColumnDescriptorCollection descriptors)
        {
            descriptors = Descriptors();
            table = Split(cells, '|').ToArray();
        }

        public void SetLookupTable(Array table, LookupColumnDescriptorCollection descriptors)
        {
            AssertWriteEnabled();
            var cols = new List<string>();
            foreach (var d in descriptors)
                cols.Add(Join(new[] { d.ConnectableId.ToString(CultureInfo.InvariantCulture), d.ConnectionName,
                    d.PropertyType.ToString(CultureInfo.InvariantCulture), d.PropertyUnits.ToString(CultureInfo.InvariantCulture),
                    d.IsOutputColumn ? "1" : "0", d.IsInvertible ? "1" : "0", d.UnmatchedValue ?? "" }, ','));
            var values = new List<string>();
            foreach (object cell in table) values.Add(cell?.ToString() ?? "");
            columns = Join(cols, ';');
            cells = Join(values, '|');
        }

        /// <summary>Two equal cells in column <paramref name="column"/>; lastDup = the two row indexes.</summary>
        public static bool DuplicateCellsInLookupColumn(Array table, LookupColumnDescriptorCollection descriptors, int column, out Array lastDup)
        {
            lastDup = null;
            int n = descriptors.Count, rows = n == 0 ? 0 : table.Length / n;
            for (int r = 0; r < rows; r++)
                for (int s = r + 1; s < rows; s++)
                    if (Cell(table, n, s, column) == Cell(table, n, r, column)) { lastDup = new[] { r, s }; return true; }
            return false;
        }

        /// <summary>An input cell that holds a range of more than one value; lastRange = row, column.</summary>
        public static bool NonSingletonRangeInInputColumns(Array table, LookupColumnDescriptorCollection descriptors, out Array lastRange)
        {
            lastRange = null;
            int n = descriptors.Count, rows = n == 0 ? 0 : table.Length / n;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < n; c++)
                {
                    if (descriptors[c].IsOutputColumn) continue;
                    string v = Cell(table, n, r, c);
                    // Only cells starting with <, >, [ or ( count as ranges. A closed range whose
                    // two ends are equal, such as "[5,5]", is a single value and passes.
                    if (v.Length == 0 || "<>[(".IndexOf(v[0]) < 0) continue;
                    var ends = v.Trim('[', ']', '(', ')').Split(',');
                    if (ends.Length == 2 && ends[0].Trim() == ends[1].Trim() && v[0] == '[' && v[v.Length - 1] == ']') continue;
                    lastRange = new[] { r, c };
                    return true;
                }
            return false;
        }

        /// <summary>An empty input cell; indexes = row, column.</summary>
        public static bool NullsInInputColumns(Array table, LookupColumnDescriptorCollection descriptors, out Array indexes)
        {
            indexes = null;
            int n = descriptors.Count, rows = n == 0 ? 0 : table.Length / n;
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < n; c++)
                    if (!descriptors[c].IsOutputColumn && Cell(table, n, r, c).Length == 0) { indexes = new[] { r, c }; return true; }
            return false;
        }

        /// <summary>Two rows equal in every input column; indexes = the two rows.</summary>
        public static bool DuplicateRowsOverInputColumns(Array table, LookupColumnDescriptorCollection descriptors, ref Array indexes)
        {
            int n = descriptors.Count, rows = n == 0 ? 0 : table.Length / n;
            for (int r = 0; r < rows; r++)
                for (int s = r + 1; s < rows; s++)
                {
                    bool same = true, any = false;
                    for (int c = 0; c < n && same; c++)
                        if (!descriptors[c].IsOutputColumn) { any = true; same = Cell(table, n, r, c) == Cell(table, n, s, c); }
                    if (any && same) { indexes = new[] { r, s }; return true; }
                }
            return false;
        }

        private static string Cell(Array table, int columns, int row, int column) => (table.GetValue(row * columns + column)?.ToString() ?? "").Trim();

        private static List<string> Split(string text, char separator)
        {
            var items = new List<string>();
            if (string.IsNullOrEmpty(text)) return items;
            var sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length) sb.Append(text[++i]);
                else if (text[i] == separator) { items.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(text[i]);
            }
            items.Add(sb.ToString());
            return items;
        }

        private static string Join(IEnumerable<string> items, char separator)
        {
            var sb = new StringBuilder();
            bool first = true;
            foreach (var item in items)
            {
                if (!first) sb.Append(separator);
                first = false;
                foreach (var ch in item)
                {
                    if (ch == '\\' || ch == separator) sb.Append('\\');
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
    }
}
