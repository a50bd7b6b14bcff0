// Stand-in for the host's building-design automation type AecScheduleProperty: not the real host.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AEC.Interop.Schedule
{
    public interface AecScheduleProperty : AcadObject
    {
    }
}
