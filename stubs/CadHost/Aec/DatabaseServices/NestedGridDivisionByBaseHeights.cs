// Stand-in for the host's NestedGridDivisionByBaseHeights (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridDivisionByBaseHeights : NestedGridDivision
    {
        public NestedGridDivisionByBaseHeights() { }
    }
}
