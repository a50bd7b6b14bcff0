// Stand-in for the host's DetailLevel (Autodesk.Aec.Structural.DatabaseServices): not the real host.

namespace Autodesk.Aec.Structural.DatabaseServices
{
    public enum DetailLevel
    {
        LowDetail,
        MediumDetail,
        HighDetail,
    }
}
