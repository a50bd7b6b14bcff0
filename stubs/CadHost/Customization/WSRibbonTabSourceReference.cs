// Stand-in for the host CAD program's workspace reference to a ribbon tab: not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Customization
{
    public class WSRibbonTabSourceReference
    {
        public string MenuGroup { get; set; }

        public string TabId { get; set; }

        public List<WSRibbonPanelSourceReference> PanelReferences { get; } = new List<WSRibbonPanelSourceReference>();
    }
}
