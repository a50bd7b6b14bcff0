// Stand-in for the host's WPF tool-bar control: not the real host.
using System.Windows;
using Autodesk.Windows.ToolBars;

namespace Autodesk.Private.Windows.ToolBars
{
    public class ToolBarControl : FrameworkElement
    {
        public ToolBarSource Source { get; set; }

        public Autodesk.Internal.InfoCenter.WebServicesLoginButton WebServicesLoginButton { get; } = new Autodesk.Internal.InfoCenter.WebServicesLoginButton();
    }
}
