// Stand-in for the host's RailingComponents (Autodesk.Aec.Arch.DatabaseServices): not the real host.
using System;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    [Flags] public enum RailingComponents
    {
        None = 0,
        GuardRail = 1,
        HandRail = 2,
        BottomRail = 4,
        FixedPost = 8,
        DoorPost = 16,
        Baluster = 32,
    }
}
