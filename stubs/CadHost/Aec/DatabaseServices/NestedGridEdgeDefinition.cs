// Stand-in for the host's NestedGridEdgeDefinition (Autodesk.Aec.DatabaseServices): not the real host.
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridEdgeDefinition
    {
        public NestedGridEdgeDefinition() { }
        public AcDb.ObjectId ProfileId { get; set; }
    }
}
