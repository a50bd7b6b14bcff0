// Stand-in for the host CAD program's MgdAcViewTransitions: not the real host. The view transition settings
// are kept in the session's system variables: VTENABLE (1 = pan and zoom, 2 = view rotation, 4 = during
// scripts), VTDURATION (milliseconds) and VTFPS (frames per second).
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace Autodesk.AutoCAD.Internal
{
    public static class MgdAcViewTransitions
    {
        public static void GetSettings(ref bool enable2d, ref bool enable3d, ref bool enableDuringScripts, ref uint timeMs, ref double fps)
        {
            int flags = System.Convert.ToInt32(Application.GetSystemVariable("VTENABLE"));
            enable2d = (flags & 1) != 0;
            enable3d = (flags & 2) != 0;
            enableDuringScripts = (flags & 4) != 0;
            timeMs = System.Convert.ToUInt32(Application.GetSystemVariable("VTDURATION"));
            fps = System.Convert.ToDouble(Application.GetSystemVariable("VTFPS"));
        }

        public static void SetSettings(bool enable2d, bool enable3d, bool enableDuringScripts, uint timeMs, double fps)
        {
            Application.SetSystemVariable("VTENABLE", (enable2d ? 1 : 0) | (enable3d ? 2 : 0) | (enableDuringScripts ? 4 : 0));
            Application.SetSystemVariable("VTDURATION", (int)timeMs);
            Application.SetSystemVariable("VTFPS", fps);
        }
    }
}
