// Stand-in for the host CAD program's help provider of palette items and dialogs: not the real host. It shows an
// item's tooltip text, and prints the help topic it would open.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        public void SetToolTip(ToolStripItem item) => item.AutoToolTip = true;

        // ---- the help provider of dialogs: it prints the topic it would open ----
        public string HelpTopic { get; set; }

        public void InvokeHelp() => CadHost.Host.Write("\nHelp topic: " + HelpTopic + "\n");

        public string HelpPrefix { get; set; }

        private readonly System.Collections.Generic.Dictionary<Control, string> topics = new System.Collections.Generic.Dictionary<Control, string>();
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>The help topic of a control (F1 on it).</summary>
        public void Add(Control control, string helpId) => topics[control] = helpId;

        public void SetToolTip(Control control, string text) => toolTip.SetToolTip(control, text);

        public void InvokeHelp(string topic) => CadHost.Host.Write("\nHelp topic: " + (string.IsNullOrEmpty(HelpPrefix) ? "" : HelpPrefix + ".") + topic + "\n");

        public string GetContextId(Control control) => topics.TryGetValue(control, out var id) ? id : null;
    }
}
