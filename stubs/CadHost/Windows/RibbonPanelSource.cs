// Stand-in for the host's ribbon panel source (the panel's items): not the real host.
namespace Autodesk.Windows
{
    public class RibbonPanelSource
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
