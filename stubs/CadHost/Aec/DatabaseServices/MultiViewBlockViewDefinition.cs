// Stand-in for the host's MultiViewBlockViewDefinition (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class MultiViewBlockViewDefinition
    {
        public MultiViewBlockViewDefinition() { }
        public AcDb.ObjectId BlockId { get; set; }
        public List<ViewDirection> ViewsOn { get; } = new List<ViewDirection>();
        public bool IsViewOn(ViewDirection direction) => ViewsOn.Contains(direction);
    }
}
