// Stand-in for the host's IndexSpecifierLocation (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public class IndexSpecifierLocation : IndexSpecifier
    {
        public IndexSpecifierLocation() { }
    }
}
