// Part of the host stand-in (not the real host): a dialog of Application.ShowModalDialog is shown with its
// buttons' results deferred (HostDialogButtons); the forms it opens by itself are found by the watcher of
// HostDialogs.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Host
    {
        /// <summary>Runs a dialog's ShowDialog, its OK and Cancel buttons closing it the way the real runtime
        /// does (the watcher of HostDialogs drives the other forms it opens).</summary>
        private static DialogResult ShowDialogWatched(Form form)
        {
            DeferDialogResults(form, form);
            return form.ShowDialog();
        }
    }
}
