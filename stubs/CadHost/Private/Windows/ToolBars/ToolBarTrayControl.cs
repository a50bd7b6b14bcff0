// Stand-in for the host's tool-bar tray control: not the real host.
namespace Autodesk.Private.Windows.ToolBars
{
    public class ToolBarTrayControl
    {
    }
}
