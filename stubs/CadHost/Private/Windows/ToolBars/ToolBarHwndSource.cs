// Stand-in for the host's window that holds a tool bar: not the real host.
using System;

namespace Autodesk.Private.Windows.ToolBars
{
    public class ToolBarHwndSource
    {
        public IntPtr Handle { get; set; }
    }
}
