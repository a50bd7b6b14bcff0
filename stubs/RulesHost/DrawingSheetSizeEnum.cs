// Stand-in for the second CAD host's DrawingSheetSizeEnum: not the real host.
namespace Inventor
{
    /// <summary>
    /// Members count from zero here, unlike the host's own enum numbers.
    /// </summary>
    public enum DrawingSheetSizeEnum
    {
        kDefaultDrawingSheetSize,
        kCustomDrawingSheetSize,
        kADrawingSheetSize,
        kBDrawingSheetSize,
        kCDrawingSheetSize,
        kDDrawingSheetSize,
        kEDrawingSheetSize,
        kFDrawingSheetSize,
        kA0DrawingSheetSize,
        kA1DrawingSheetSize,
        kA2DrawingSheetSize,
        kA3DrawingSheetSize,
        kA4DrawingSheetSize,
        k12x18InDrawingSheetSize,
        k18x24InDrawingSheetSize,
        k24x36InDrawingSheetSize,
        k30x42InDrawingSheetSize,
        k36x48InDrawingSheetSize,
        k9x12InDrawingSheetSize
    }
}
