// Stand-in for the host's NestedGridDivisionManualEdgeDefinition (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionManualEdgeDefinition
    {
        public NestedGridDivisionManualEdgeDefinition() { }
    }
}
