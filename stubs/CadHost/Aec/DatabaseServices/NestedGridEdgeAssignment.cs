// Stand-in for the host's NestedGridEdgeAssignment (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class NestedGridEdgeAssignment
    {
        public NestedGridEdgeAssignment() { }
        public IndexSpecifier EdgeSpecifier { get; set; }
    }
}
