namespace Autodesk.AEC.Interop.Schedule
{
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.Interop.Common;

    /// <summary>
    /// The managed event side of IAcadObjectEvents, as the interop types of this assembly declare it: its
    /// event is of this assembly's handler type, and IAcadObjectEvents_EventProvider implements it.
    /// </summary>
    [ComEventInterface(typeof(IAcadObjectEvents), typeof(IAcadObjectEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IAcadObjectEvents_Event
    {
        event IAcadObjectEvents_ModifiedEventHandler Modified;
    }
}
