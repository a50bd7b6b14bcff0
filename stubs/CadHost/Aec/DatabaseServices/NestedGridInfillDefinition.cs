// Stand-in for the host's NestedGridInfillDefinition (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridInfillDefinition
    {
        public NestedGridInfillDefinition() { }
    }
}
