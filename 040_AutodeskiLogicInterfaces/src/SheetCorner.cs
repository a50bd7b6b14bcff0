namespace Autodesk.iLogic.Interfaces
{
    /// <summary>
    /// The sheet corner a drawing view is spaced from (ICadDrawingView.SetSpacingToCorner).
    /// </summary>
    public enum SheetCorner
    {
        kNearestCorner,
        kCornerBottomLeft,
        kCornerTopLeft,
        kCornerTopRight,
        kCornerBottomRight
    }
}
