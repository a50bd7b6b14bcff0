// Stand-in for the host's tool-bar source (the items of a tool bar): not the real host.
namespace Autodesk.Windows.ToolBars
{
    public class ToolBarSource
    {
        public bool IsVisible { get; set; } = true;

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
