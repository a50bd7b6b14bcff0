// Stand-in for the host's ribbon menu item: not the real host.
namespace Autodesk.Windows
{
    public class RibbonMenuItem : RibbonCommandItem
    {
    }
}
