// Stand-in for the host's table of task dialogs: not the real host. Source() names the host's task-dialog file,
// the other members the dialogs' ids in it.
namespace Autodesk.AutoCAD.Internal
{
    public static class AcadTaskDialogs
    {
        public static string Source() => "CadHostTaskDialogs";

        public static string ScaleListResetScaleList => "ScaleListResetScaleList";
    }
}
