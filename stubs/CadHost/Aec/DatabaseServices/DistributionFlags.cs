// Stand-in for the host's DistributionFlags (Autodesk.Aec.DatabaseServices): not the real host.
using System;

namespace Autodesk.Aec.DatabaseServices
{
    [Flags] public enum DistributionFlags
    {
        None = 0,
        ShrinkFeatherFirst = 1,
        ShrinkFeatherLast = 2,
        ShrinkCellAdjustment = 4,
        MaintainHalfCellSize = 8,
        ExpandDeadFeatherMiddle = 16,
    }
}
