// Stand-in for the host's StairStyleFlags (Autodesk.Aec.Arch.DatabaseServices): not the real host.
using System;

namespace Autodesk.Aec.Arch.DatabaseServices
{
    [Flags] public enum StairStyleFlags
    {
        STSTYLE_NONE = 0,
        STSTYLE_NO_RISER = 1,
        STSTYLE_NO_TREAD = 2,
    }
}
