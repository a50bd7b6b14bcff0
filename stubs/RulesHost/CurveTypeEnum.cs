// Stand-in for the second CAD host's CurveTypeEnum: not the real host.
namespace Inventor
{
    public enum CurveTypeEnum
    {
        kLineCurve,
        kLineSegmentCurve,
        kCircularArcCurve
    }
}
