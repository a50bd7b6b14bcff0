// Part of the host stand-in (not the real host): commands' local names; the start's output; a message box that a part shows (System.Windows.Forms.
// MessageBox) that nothing answers within half a second is printed at the prompt with its buttons, and the
// typed line presses one (its text or a start of it); Enter or end of input presses the default (focused) one.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    public static partial class Host
    {
        private static bool watchingMessageBoxes;

        private static void WatchMessageBoxes()
        {
            if (watchingMessageBoxes) return;
            watchingMessageBoxes = true;
            Application.Idle += (s, e) =>
            {
                // A message box over a dialog that the host shows is driven with that dialog (HostDialogs).
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().DeclaringType != typeof(MessageBox)) return;
                foreach (Form form in Application.OpenForms)
                {
                    var type = form.GetType();
                    if (type.DeclaringType != typeof(MessageBox) || !form.Visible || !pendingMessageBoxes.Add(form)) continue;
                    // a box that its caller answers itself (e.g. a test's timer) within the grace time is left to it
                    var grace = new Timer { Interval = 500 };
                    grace.Tick += (t, a) =>
                    {
                        grace.Stop(); grace.Dispose(); pendingMessageBoxes.Remove(form);
                        if (form.IsDisposed || !form.Visible || form.DialogResult != DialogResult.None) return;
                        var buttons = All(form).OfType<Button>().ToList();
                        var pressed = form.ActiveControl as Button ?? form.AcceptButton as Button ?? buttons.FirstOrDefault();
                        WritePrompt("[" + form.Text + "] " + MessageBoxText(form) + "\n" + string.Join("/", buttons.Select(b => b.Text)) + " <" + pressed?.Text + ">: ");
                        for (var line = ReadLine()?.Trim(); !string.IsNullOrEmpty(line); line = ReadLine()?.Trim())
                        {
                            var typed = buttons.Where(b => b.Text.Replace("&", "").StartsWith(line, StringComparison.OrdinalIgnoreCase)).ToList();
                            if (typed.Count == 1) { pressed = typed[0]; break; }
                            WritePrompt(string.Join("/", buttons.Select(b => b.Text)) + " <" + pressed?.Text + ">: ");
                        }
                        if (pressed != null) pressed.PerformClick();
                        if (!form.IsDisposed && form.Visible && form.DialogResult == DialogResult.None) { form.DialogResult = DialogResult.OK; form.Close(); }
                    };
                    grace.Start();
                    break;
                }
            };
        }

        /// <summary>A message box's text, or null for another form: a message box draws its text itself, and
        /// Mono's keeps it in a private field.</summary>
        private static string MessageBoxText(Form form) =>
            form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string;

        private static readonly System.Collections.Generic.HashSet<Form> pendingMessageBoxes = new System.Collections.Generic.HashSet<Form>();

        /// <summary>A command's local name: the string of its localizedNameId in the resources of its class (as
        /// the host reads them), or null when there is none.</summary>
        private static string LocalName(Type type, Autodesk.AutoCAD.Runtime.CommandMethodAttribute c)
        {
            if (string.IsNullOrEmpty(c.LocalizedNameId) || type.Assembly.GetManifestResourceInfo(type.FullName + ".resources") == null) return null;
            try { return new System.Resources.ResourceManager(type.FullName, type.Assembly).GetString(c.LocalizedNameId); }
            catch (System.Exception) { return null; }
        }

        /// <summary>Where the start's output goes (plug-ins' loading messages too).</summary>
        internal static void UseOutput(System.IO.TextWriter writer) => output = writer;
    }
}
