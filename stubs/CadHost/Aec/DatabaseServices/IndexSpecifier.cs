// Stand-in for the host's IndexSpecifier (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public abstract class IndexSpecifier
    {
    }
}
