// Stand-in for the host's IndexSpecifierBoundaryEdge (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class IndexSpecifierBoundaryEdge : IndexSpecifier
    {
        public IndexSpecifierBoundaryEdge() { }
    }
}
