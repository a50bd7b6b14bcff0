// Stand-in for the host's main window: not the real host (the stand-in has no window of its own).
using System;

namespace Autodesk.AutoCAD.Windows
{
    public class Window
    {
        public IntPtr Handle => IntPtr.Zero;
    }
}
