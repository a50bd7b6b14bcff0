// Stand-in for the host's ribbon panel: not the real host.
namespace Autodesk.Windows
{
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }
}
