// Part of the host stand-in (not the real host): modal dialogs. A WinForms form is shown for real (under
// Xvfb). Once it is shown, Host.DialogHandler drives it (a test sets controls, clicks buttons); when the
// handler returns with the form still open, true closes it with OK and false with Cancel. Without a handler the
// form is printed and input lines drive it: "name=value" sets a control, "click name" clicks a button or a tool
// strip item, an empty line or end of input closes it (Cancel). "grid=row:value" sets the last cell of the row
// whose first cell shows that name, as a user's edit does; a read-only cell is refused; "grid=row" makes that row
// current, as a user's click on it does. WPF does not run here: a WPF window is reported, not shown.
// Other forms that open while a dialog is up (a message box, a file dialog the part shows itself) are handed to
// the handler (or the input) the same way; their unnamed controls are reached by their text or as TypeN
// (e.g. ComboBox1, the first combo box).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Host
    {
        /// <summary>Called with the form once Application.ShowModalDialog has shown it.</summary>
        public static Func<Form, bool> DialogHandler { get; set; }

        internal static DialogResult ShowDialog(Form form)
        {
            EventHandler shown = null;
            shown = (s, e) =>
            {
                form.Shown -= shown;
                bool accept = false;
                try
                {
                    if (DialogHandler != null) accept = DialogHandler(form);
                    else DriveFromInput(form);
                }
                catch (System.Exception ex)
                {
                    Write("\n; error in dialog: " + Inner(ex).Message + "\n");
                }
                if (!form.IsDisposed && form.Visible && form.DialogResult == DialogResult.None)
                    form.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
            };
            form.Shown += shown;
            known.Add(form);
            bool outermost = watcher == null;
            if (outermost) watcher = NewWatcher();
            try
            {
                // OK and Cancel close the dialog the way the real runtime does (HostDialogButtons)
                DeferDialogResults(form, form);
                return form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                form.Shown -= shown;
                Write("\nThe dialog \"" + form.Text + "\" cannot be shown here: " + Inner(ex).Message + "\n");
                return DialogResult.Cancel;
            }
            finally
            {
                known.Remove(form);
                if (outermost) { watcher.Stop(); watcher.Dispose(); watcher = null; known.Clear(); }
            }
        }

        private static Timer watcher;
        private static readonly HashSet<Form> known = new HashSet<Form>();

        /// <summary>A form that opened by itself while a dialog is up (message box, file dialog) is driven
        /// like a dialog: by the handler (true = OK, false = Cancel if still open) or by the input lines.</summary>
        private static Timer NewWatcher()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => WatchOtherForms();
            timer.Start();
            return timer;
        }

        private static void WatchOtherForms()
        {
            foreach (Form other in Application.OpenForms.Cast<Form>().ToList())
            {
                if (known.Contains(other) || !other.Visible || !other.Modal) continue;
                known.Add(other);
                // Mono shows the same form again for the next file dialog: it is off the list once it closes, and
                // its last result is cleared when it shows again (as the real runtime's ShowDialog does)
                FormClosedEventHandler closed = null;
                closed = (s, e) => { other.FormClosed -= closed; known.Remove(other); };
                other.FormClosed += closed;
                dialogResultField?.SetValue(other, DialogResult.None);
                if (MessageBoxText(other) is string text)
                    Write("\n" + other.Text + ": " + text + "\n");
                bool accept = false;
                // a timer does not tick again while its Tick runs: a second one watches for forms this one opens
                var nested = NewWatcher();
                try
                {
                    if (DialogHandler != null) accept = DialogHandler(other);
                    else DriveFromInput(other);
                }
                catch (System.Exception ex)
                {
                    Write("\n; error in dialog: " + Inner(ex).Message + "\n");
                }
                finally
                {
                    nested.Stop();
                    nested.Dispose();
                }
                if (!other.IsDisposed && other.Visible && other.DialogResult == DialogResult.None)
                    other.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        internal static bool? ReportWpfWindow(object window)
        {
            Write("\nThe WPF window " + window?.GetType().FullName + " is not shown: WPF does not run under the host stand-in.\n");
            return null;
        }

        private static void DriveFromInput(Form form)
        {
            Write("\nDialog \"" + form.Text + "\":\n");
            Describe(form, "  ");
            while (form.Visible && form.DialogResult == DialogResult.None)
            {
                Write("Dialog (name=value, click name, Enter closes): ");
                var line = ReadLine();
                if (line == null || line.Trim().Length == 0) { form.DialogResult = DialogResult.Cancel; return; }
                line = line.Trim();
                if (line.StartsWith("click ", StringComparison.OrdinalIgnoreCase))
                {
                    var target = Find(form, line.Substring(6).Trim());
                    // As a user's click: the button takes the focus first, which validates the control left.
                    if (target is Button b) { b.Focus(); if (ActiveLeaf(form) == b || !b.CanSelect) b.PerformClick(); }
                    else if (target != null) target.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.Invoke(target, new object[] { EventArgs.Empty });
                    else if (FindItem(form, line.Substring(6).Trim()) is ToolStripItem item) { if (item.Enabled) item.PerformClick(); else Write(item.Name + " is disabled\n"); }
                    else Write("No control " + line.Substring(6).Trim() + "\n");
                    Application.DoEvents();
                    continue;
                }
                int eq = line.IndexOf('=');
                var control = eq > 0 ? Find(form, line.Substring(0, eq).Trim()) : null;
                if (control == null) { Write("No control " + (eq > 0 ? line.Substring(0, eq) : line) + "\n"); continue; }
                control.Focus();
                SetControl(control, line.Substring(eq + 1));
                Application.DoEvents();
            }
        }

        private static Control ActiveLeaf(ContainerControl c) => c.ActiveControl is ContainerControl inner ? ActiveLeaf(inner) ?? inner : c.ActiveControl;

        private static Control Find(Form form, string name) =>
            form.Controls.Find(name, true).FirstOrDefault() ?? All(form).FirstOrDefault(c => c.Text == name && (c is ButtonBase))
            ?? All(form).FirstOrDefault(c => TypeIndexName(c) == name);

        private static ToolStripItem FindItem(Form form, string name) =>
            All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).FirstOrDefault(i => i.Name == name || i.Text == name);

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        private static string TypeIndexName(Control c)
        {
            Control root = c.FindForm() ?? c;
            return c.GetType().Name + (All(root).Where(o => o.GetType() == c.GetType()).ToList().IndexOf(c) + 1);
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c is ListControl ? Enumerable.Empty<Control>() : All(c)));

        private static void SetControl(Control control, string value)
        {
            switch (control)
            {
                case CheckBox c: c.Checked = value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase); break;
                case RadioButton r: r.Checked = value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase); break;
                case NumericUpDown n: n.Value = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
                case TrackBar t:
                    // As a user's drag: the value, then the Scroll event.
                    t.Value = int.Parse(value.Trim(), System.Globalization.CultureInfo.InvariantCulture);
                    t.GetType().GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.Invoke(t, new object[] { EventArgs.Empty });
                    break;
                case ListControl l:
                    int index = -1;
                    var items = l is ComboBox cb ? (System.Collections.IList)cb.Items : ((ListBox)l).Items;
                    for (int i = 0; i < items.Count; i++) if (l.GetItemText(items[i]) == value) { index = i; break; }
                    if (index < 0 && int.TryParse(value, out var n2)) index = n2;
                    if (l is ListBox multi && multi.SelectionMode != SelectionMode.One && index >= 0) multi.ClearSelected();
                    if (index >= 0 && index < items.Count) l.SelectedIndex = index;
                    else if (l is ComboBox combo) combo.Text = value;
                    break;
                case DataGridView grid:
                    // "row name:value" sets the last cell of the row whose first cell shows that name; "row name" selects the row
                    int colon = value.IndexOf(':');
                    var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && r.Cells[0].FormattedValue?.ToString() == (colon < 0 ? value : value.Substring(0, colon)).Trim());
                    if (row == null) { Write("No row " + (colon < 0 ? value : value.Substring(0, colon)) + "\n"); break; }
                    if (colon < 0) { grid.CurrentCell = row.Cells[0]; break; }   // as a click on it: the row becomes current
                    var cell = row.Cells[row.Cells.Count - 1];
                    if (cell.ReadOnly || row.ReadOnly || cell.OwningColumn.ReadOnly || grid.ReadOnly) Write("The cell is read-only\n");
                    else EditCell(grid, cell, value.Substring(colon + 1).Trim());
                    break;
                case DataGrid table:
                    // the same for the old grid, through its column style (the part's own parsing)
                    colon = value.IndexOf(':');
                    int at = -1;
                    for (int r = 0; colon >= 0 && at < 0 && r < GridRows(table); r++) if (table[r, 0]?.ToString() == value.Substring(0, colon).Trim()) at = r;
                    if (at < 0) { Write("No row " + (colon < 0 ? value : value.Substring(0, colon)) + "\n"); break; }
                    int last = GridColumns(table) - 1;
                    if (table.ReadOnly || table.TableStyles.Count > 0 && (table.TableStyles[0].ReadOnly || table.TableStyles[0].GridColumnStyles[last].ReadOnly)) Write("The cell is read-only\n");
                    else table[at, last] = value.Substring(colon + 1).Trim();
                    break;
                case ListView view:
                    // the items named (comma-separated) are checked (a list with check boxes) or selected, the others not
                    var wanted = value.Split(',').Select(v => v.Trim()).ToList();
                    foreach (ListViewItem item in view.Items)
                    {
                        if (view.CheckBoxes) item.Checked = wanted.Contains(item.Text);
                        else item.Selected = wanted.Contains(item.Text);
                    }
                    break;
                default: control.Text = value; break;
            }
        }

        /// <summary>As a user's edit: the cell becomes current and the grid hears the events of an edit in the
        /// runtime's order (begin edit, validating, parsing, the value, validated, end edit), so that the
        /// dialog's own checks and parsing run; a cancelled one refuses the value. Mono's own edit can't be used:
        /// it raises no CellParsing, marks no cell dirty, and its combo box editor clears the cell.</summary>
        private static void EditCell(DataGridView grid, DataGridViewCell cell, string text)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            var dirty = typeof(DataGridView).GetField("isCurrentCellDirty", flags);
            void Raise(string name, EventArgs e) => typeof(DataGridView).GetMethod(name, flags).Invoke(grid, new object[] { e });
            grid.CurrentCell = cell;
            var begin = new DataGridViewCellCancelEventArgs(cell.ColumnIndex, cell.RowIndex);
            Raise("OnCellBeginEdit", begin);
            if (begin.Cancel) { Write("The cell cannot be edited\n"); return; }
            var old = cell.Value;
            dirty?.SetValue(grid, true);
            var validating = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), flags, null, new object[] { cell.ColumnIndex, cell.RowIndex, text }, null);
            Raise("OnCellValidating", validating);
            if (!validating.Cancel)
            {
                var parsing = new DataGridViewCellParsingEventArgs(cell.RowIndex, cell.ColumnIndex, text, cell.ValueType, cell.InheritedStyle);
                Raise("OnCellParsing", parsing);
                // a value that the checks set themselves is kept
                if (parsing.ParsingApplied) cell.Value = parsing.Value;
                else if (Equals(cell.Value, old) && ParseCell(cell, text) is object value) cell.Value = value;
                Raise("OnCellValidated", new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
            }
            else Write("The value " + text + " is refused\n");
            dirty?.SetValue(grid, false);
            Raise("OnCellEndEdit", new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
        }

        /// <summary>The value of the text; a combo box cell's is the value of the item that shows the text (none:
        /// null, the cell keeps its value).</summary>
        private static object ParseCell(DataGridViewCell cell, string text)
        {
            if (!(cell is DataGridViewComboBoxCell combo)) return cell.ParseFormattedValue(text, cell.InheritedStyle, null, null);
            object Member(object item, string name) => string.IsNullOrEmpty(name) ? item : System.ComponentModel.TypeDescriptor.GetProperties(item)[name]?.GetValue(item);
            return ((combo.DataSource as System.Collections.IList) ?? combo.Items).Cast<object>().Where(i => Member(i, combo.DisplayMember)?.ToString() == text).Select(i => Member(i, combo.ValueMember)).FirstOrDefault();
        }

        private static CurrencyManager Rows(DataGrid table) => (CurrencyManager)table.BindingContext[table.DataSource, table.DataMember];

        private static int GridRows(DataGrid table) => table.DataSource == null ? 0 : Rows(table).Count;

        private static int GridColumns(DataGrid table) => table.TableStyles.Count > 0 ? table.TableStyles[0].GridColumnStyles.Count : Rows(table).GetItemProperties().Count;

        private static void Describe(Control parent, string indent)
        {
            foreach (Control c in parent.Controls)
            {
                var line = indent + (string.IsNullOrEmpty(c.Name) ? "(" + TypeIndexName(c) + ")" : c.Name) + " " + c.GetType().Name;
                if (!string.IsNullOrEmpty(c.Text)) line += " \"" + c.Text + "\"";
                if (c is CheckBox cb) line += cb.Checked ? " [x]" : " [ ]";
                if (c is RadioButton rb) line += rb.Checked ? " (*)" : " ( )";
                if (c is TrackBar tb) line += " value: " + tb.Value;
                if (c is ListControl l)
                {
                    var items = l is ComboBox combo ? (System.Collections.IList)combo.Items : ((ListBox)l).Items;
                    line += " items: " + string.Join(" | ", items.Cast<object>().Select(l.GetItemText)) + " selected: " + l.SelectedIndex;
                }
                if (c is DataGridView grid)
                    line += " rows: " + string.Join(" | ", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (r.Cells.Count > 1 ? r.Cells[0].FormattedValue + ": " : "") + r.Cells[r.Cells.Count - 1].FormattedValue));
                if (c is DataGrid table)
                    line += " rows: " + string.Join(" | ", Enumerable.Range(0, GridRows(table)).Select(r => (GridColumns(table) > 1 ? table[r, 0] + ": " : "") + table[r, GridColumns(table) - 1]));
                if (c is ToolStrip strip)
                    line += " items: " + string.Join(" | ", Items(strip.Items).Where(i => !(i is ToolStripSeparator)).Select(i => i.Name + " \"" + i.Text + "\"" + (i.Enabled ? "" : " (disabled)")));
                if (c is ListView view)
                    line += " items: " + string.Join(" | ", view.Items.Cast<ListViewItem>().Select(i => (view.CheckBoxes ? (i.Checked ? "[x] " : "[ ] ") : "") + i.Text));
                if (!c.Enabled) line += " (disabled)";
                Write(line + "\n");
                if (c.Controls.Count > 0 && !(c is ListControl) && !(c is DataGridView) && !(c is DataGrid)) Describe(c, indent + "  ");
            }
        }
    }
}
