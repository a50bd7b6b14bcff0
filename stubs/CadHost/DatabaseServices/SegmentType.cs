// Stand-in for the host's SegmentType (Autodesk.AutoCAD.DatabaseServices): not the real host.

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum SegmentType
    {
        Line,
        Arc,
        Coincident,
        Point,
        Empty,
    }
}
