// Stand-in for the host CAD program's layer manager palette: UI update arguments (not the real host).
using System;

namespace Autodesk.AutoCAD.LayerManager
{
    public class UpdateUIEventArgs : EventArgs
    {
        public bool Enabled { get; set; } = true;
    }
}
