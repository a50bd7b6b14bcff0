// Stand-in for the host CAD program's workspace reference to a ribbon panel: not the real host.
namespace Autodesk.AutoCAD.Customization
{
    public class WSRibbonPanelSourceReference
    {
        public string PanelId { get; set; }
    }
}
