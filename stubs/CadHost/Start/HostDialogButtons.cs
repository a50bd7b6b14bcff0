// Part of the host stand-in (not the real host): a button with a DialogResult closes a modal dialog the way the
// host's runtime does it. Mono's WinForms raises the form's Closing events as soon as the button sets the
// DialogResult, before the button's Click handlers run; the host's runtime sets the result first and closes
// after the handlers (which may still reset it to None). Before a dialog is shown, each such button's result is
// moved into two Click handlers: the first (put before the form's own) sets the result without closing, the last
// closes the form if the result is still set.
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Host
    {
        private static readonly FieldInfo clickEventKey = typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo dialogResultField = typeof(Form).GetField("dialog_result", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly PropertyInfo eventsProperty = typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void DeferDialogResults(Form form, Control parent)
        {
            if (clickEventKey == null || dialogResultField == null || eventsProperty == null) return;
            foreach (Control c in parent.Controls)
            {
                if (c is Button b && b.DialogResult != DialogResult.None)
                {
                    var result = b.DialogResult;
                    b.DialogResult = DialogResult.None;
                    var events = (EventHandlerList)eventsProperty.GetValue(b);
                    var key = clickEventKey.GetValue(null);
                    var own = events[key];
                    if (own != null) events.RemoveHandler(key, own);
                    events.AddHandler(key, new System.EventHandler((s, e) => dialogResultField.SetValue(form, result)));
                    if (own != null) events.AddHandler(key, own);
                    events.AddHandler(key, new System.EventHandler((s, e) =>
                    {
                        if (!form.IsDisposed && form.Visible && form.DialogResult != DialogResult.None) form.DialogResult = form.DialogResult;
                    }));
                }
                if (c.Controls.Count > 0) DeferDialogResults(form, c);
            }
        }
    }
}
