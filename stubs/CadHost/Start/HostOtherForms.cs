// Part of the host stand-in (not the real host): modal forms that a dialog opens by itself (a message box from
// MessageBox.Show, a form's own ShowDialog) while a dialog of Application.ShowModalDialog is up. A timer of the
// dialog's message loop finds them: a message box's caption and text are printed, then the form is driven as
// a dialog is (Host.DialogHandler if set, else input lines; an empty line closes it).
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Host
    {
        private static readonly HashSet<Form> knownForms = new HashSet<Form>();
        private static Timer otherFormsTimer;

        /// <summary>Runs a dialog's ShowDialog while other modal forms are watched for.</summary>
        private static DialogResult ShowDialogWatched(Form form)
        {
            knownForms.Add(form);
            DeferDialogResults(form, form);
            var timer = otherFormsTimer;
            if (timer == null)
            {
                otherFormsTimer = new Timer { Interval = 50 };
                otherFormsTimer.Tick += (s, e) => HandleOtherForms();
                otherFormsTimer.Start();
            }
            try { return form.ShowDialog(); }
            finally
            {
                knownForms.Remove(form);
                if (timer == null) { otherFormsTimer.Dispose(); otherFormsTimer = null; }
            }
        }

        private static void HandleOtherForms()
        {
            foreach (Form other in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
            {
                if (knownForms.Contains(other) || !other.Visible || !other.Modal) continue;
                knownForms.Add(other);
                otherFormsTimer.Stop();
                try
                {
                    // A message box draws its text; the toolkit keeps it in a private field.
                    var text = other.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(other) as string;
                    if (text != null) Write("\n" + other.Text + ": " + text + "\n");
                    bool accept = false;
                    try
                    {
                        if (DialogHandler != null) accept = DialogHandler(other);
                        else DriveFromInput(other);
                    }
                    catch (System.Exception ex) { Write("\n; error in dialog: " + Inner(ex).Message + "\n"); }
                    if (!other.IsDisposed && other.Visible && other.DialogResult == DialogResult.None)
                        other.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
                }
                finally
                {
                    knownForms.Remove(other);
                    otherFormsTimer?.Start();
                }
                return;
            }
        }
    }
}
