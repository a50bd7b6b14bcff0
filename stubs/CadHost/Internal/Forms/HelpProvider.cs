// Stand-in for the host CAD program's help provider of palette items: not the real host. It shows the item's
// tooltip text (the help link itself is not here).
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Internal.Forms
{
    public class HelpProvider
    {
        public void SetToolTip(ToolStripItem item) => item.AutoToolTip = true;
    }
}
