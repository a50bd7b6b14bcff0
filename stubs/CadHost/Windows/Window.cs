// Stand-in for the host CAD program's Window (its main window): not the real host.
// No native window is made here: the handle stays zero, so dialogs parented to it have no owner.
using System;

namespace Autodesk.AutoCAD.Windows
{
    public class Window
    {
        public IntPtr Handle { get; }
    }
}
