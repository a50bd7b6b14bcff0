// Stand-in for the host's building-design automation type AecSchedulePropertyDef: not the real host.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AEC.Interop.Schedule
{
    public interface AecSchedulePropertyDef : AcadObject
    {
    }
}
