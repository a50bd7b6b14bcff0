// Stand-in for the host's AutomaticSpaceBoundary (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public enum AutomaticSpaceBoundary
    {
        No = 0,
        Yes = 1,
        ByStyle = 2,
    }
}
