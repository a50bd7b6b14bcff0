// Stand-in for the host's NestedGridDivisionManual (Autodesk.Aec.DatabaseServices): not the real host.
using System.Collections.Generic;

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionManual : NestedGridDivision
    {
        public NestedGridDivisionManual() { }
        public List<NestedGridDivisionManualEdgeDefinition> ManualEdgeDefinitions { get; } = new List<NestedGridDivisionManualEdgeDefinition>();
        public int ManualEdgeDefinitionCount => ManualEdgeDefinitions.Count;
        public NestedGridDivisionManualEdgeDefinition ManualEdgeDefinitionAt(int index) => ManualEdgeDefinitions[index];
    }
}
