// Stand-in for the host CAD program's CursorType: not the real host.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum CursorType
    {
        NoSpecialCursor = -1,
        NotSpecified = 0,
        Crosshair = 1,
        RectangularCursor = 2,
        RubberBand = 3,
        NotRotated = 4,
        TargetBox = 5,
        RotatedCrosshair = 6,
        CrosshairNoRotate = 7,
        Invisible = 8,
        EntitySelect = 9,
        Parallelogram = 10,
        EntitySelectNoPersp = 11,
        PickfirstOrGrips = 12,
        CrosshairDashed = 13
    }
}
