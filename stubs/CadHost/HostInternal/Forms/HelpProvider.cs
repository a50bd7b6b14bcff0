// Stand-in for the host's help provider of dialogs: not the real host. It prints the topic it would open.
namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        public string HelpTopic { get; set; }

        public void InvokeHelp() => CadHost.Host.Write("\nHelp topic: " + HelpTopic + "\n");

        public string HelpPrefix { get; set; }

        private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string> topics = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string>();
        private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        /// <summary>The help topic of a control (F1 on it).</summary>
        public void Add(System.Windows.Forms.Control control, string helpId) => topics[control] = helpId;

        public void SetToolTip(System.Windows.Forms.Control control, string text) => toolTip.SetToolTip(control, text);

        /// <summary>The host's tooltip of the dialog's controls.</summary>
        public Autodesk.Internal.Windows.ToolTip ToolTip { get; } = new Autodesk.Internal.Windows.ToolTip();

        private readonly System.Collections.Generic.List<System.ComponentModel.Component> toolTipOwners = new System.Collections.Generic.List<System.ComponentModel.Component>();

        /// <summary>Gives the control the host's tooltip, whose content its NeedToolTip handlers supply.</summary>
        public void SetToolTip(System.ComponentModel.Component control) { if (!toolTipOwners.Contains(control)) toolTipOwners.Add(control); }

        public void InvokeHelp(string topic) => CadHost.Host.Write("\nHelp topic: " + (string.IsNullOrEmpty(HelpPrefix) ? "" : HelpPrefix + ".") + topic + "\n");
    }
}
