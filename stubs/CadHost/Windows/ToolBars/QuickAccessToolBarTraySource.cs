// Stand-in for the host's quick-access tool-bar tray source: not the real host.
namespace Autodesk.Windows.ToolBars
{
    public class QuickAccessToolBarTraySource
    {
    }
}
