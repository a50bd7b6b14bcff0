// Stand-in for the host's TableBreakOptions (Autodesk.AutoCAD.DatabaseServices): not the real host.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
    public enum TableBreakOptions
    {
        None = 0,
        EnableBreaking = 1,
        RepeatTopLabels = 2,
        RepeatBottomLabels = 4,
        AllowManualPositions = 8,
        AllowManualHeights = 16,
    }
}
