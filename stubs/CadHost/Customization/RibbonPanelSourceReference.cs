// Stand-in for the host CAD program's reference from a ribbon tab to a ribbon panel: not the real host.
namespace Autodesk.AutoCAD.Customization
{
    public class RibbonPanelSourceReference
    {
        public string PanelId { get; set; }
    }
}
