// Stand-in for the host's CurveXMeasureToType (Autodesk.Aec.Arch.DatabaseServices): not the real host.

namespace Autodesk.Aec.Arch.DatabaseServices
{
    public enum CurveXMeasureToType
    {
        MEASURETO_START,
        MEASURETO_CENTERLINE,
        MEASURETO_END,
    }
}
