// Stand-in for the host's NestedGridEdgeProfileOverride (Autodesk.Aec.DatabaseServices): not the real host.
using Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridEdgeProfileOverride
    {
        public NestedGridEdgeProfileOverride() { }
        public IntegerCollection EdgePath { get; } = new IntegerCollection();
        public AcDb.ObjectId ProfileId { get; set; }
    }
}
