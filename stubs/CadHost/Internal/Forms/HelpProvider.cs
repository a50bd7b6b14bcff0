// Stand-in for the host's dialog help provider: not the real host. It keeps the dialog's help topic and each
// control's context id; InvokeHelp opens the topic through the host's help (which prints it here).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        private readonly Dictionary<Control, string> contextIds = new Dictionary<Control, string>();

        public string HelpTopic { get; set; }

        public void Add(Control control, string contextId) => contextIds[control] = contextId;

        public string GetContextId(Control control) => contextIds.TryGetValue(control, out var id) ? id : null;

        public void InvokeHelp() => Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, HelpTopic);
    }
}
