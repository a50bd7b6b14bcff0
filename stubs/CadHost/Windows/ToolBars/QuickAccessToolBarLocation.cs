// Stand-in for where the host places its quick-access tool bar: not the real host.
namespace Autodesk.Windows.ToolBars
{
    public enum QuickAccessToolBarLocation
    {
        AboveRibbon
    }
}
