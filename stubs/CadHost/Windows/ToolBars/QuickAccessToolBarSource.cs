// Stand-in for the host's quick-access tool-bar source: not the real host.
namespace Autodesk.Windows.ToolBars
{
    public class QuickAccessToolBarSource : ToolBarSource
    {
    }
}
