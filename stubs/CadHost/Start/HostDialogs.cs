// Part of the host stand-in (not the real host): modal dialogs. A WinForms form is shown for real (under
// Xvfb). Once it is shown, Host.DialogHandler drives it (a test sets controls, clicks buttons); when the
// handler returns with the form still open, true closes it with OK and false with Cancel. Without a handler the
// form is printed and input lines drive it: "name=value" sets a control, "click name" clicks a button, an
// empty line or end of input closes it (Cancel). WPF does not run here: a WPF window is reported, not shown.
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
                    // "row name:value" sets the last cell of the row whose first cell shows that name
                    int colon = value.IndexOf(':');
                    var row = colon < 0 ? null : grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && r.Cells[0].FormattedValue?.ToString() == value.Substring(0, colon).Trim());
                    if (row == null) { Write("No row " + (colon < 0 ? value : value.Substring(0, colon)) + "\n"); break; }
                    row.Cells[row.Cells.Count - 1].Value = value.Substring(colon + 1).Trim();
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
                    line += " rows: " + string.Join(" | ", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].FormattedValue + ": " + r.Cells[r.Cells.Count - 1].FormattedValue));
                if (c is ListView view)
                    line += " items: " + string.Join(" | ", view.Items.Cast<ListViewItem>().Select(i => (view.CheckBoxes ? (i.Checked ? "[x] " : "[ ] ") : "") + i.Text));
                if (!c.Enabled) line += " (disabled)";
                Write(line + "\n");
                if (c.Controls.Count > 0 && !(c is ListControl) && !(c is DataGridView)) Describe(c, indent + "  ");
            }
        }
    }
}
