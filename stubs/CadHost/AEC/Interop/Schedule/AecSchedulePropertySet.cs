// Stand-in for the host's building-design automation type AecSchedulePropertySet: not the real host.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AEC.Interop.Schedule
{
    public interface AecSchedulePropertySet : AcadObject
    {
    }
}
