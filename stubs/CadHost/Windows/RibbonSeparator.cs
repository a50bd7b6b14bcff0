// Stand-in for the host's ribbon separator: not the real host.
namespace Autodesk.Windows
{
    public class RibbonSeparator : RibbonItem
    {
    }
}
