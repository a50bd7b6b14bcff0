/*
 * Expander that, on expanding, asks to be brought into view and then scrolls its nearest
 * ScrollViewer ancestor, if any, down by two lines.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.Aec.UI.Ribbon;

namespace Autodesk.Aec.UI.Controls
{
    public class Expander : System.Windows.Controls.Expander
    {
        protected override void OnExpanded() {
            base.OnExpanded();

            this.BringIntoView();

            var scrollViewer = CommonUtils.GetVisualAncestor<ScrollViewer>(this);
            if (scrollViewer != null)
            {
                scrollViewer.LineDown();
                scrollViewer.LineDown();
            }
        }
    }
}
