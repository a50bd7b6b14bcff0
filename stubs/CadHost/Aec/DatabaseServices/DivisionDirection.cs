// Stand-in for the host's DivisionDirection (Autodesk.Aec.DatabaseServices): not the real host.

namespace Autodesk.Aec.DatabaseServices
{
    public enum DivisionDirection
    {
        Horizontal,
        Vertical,
    }
}
