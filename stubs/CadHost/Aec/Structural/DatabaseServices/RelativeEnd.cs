// Stand-in for the host's RelativeEnd (Autodesk.Aec.Structural.DatabaseServices): not the real host.

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public enum RelativeEnd
    {
    }
}
