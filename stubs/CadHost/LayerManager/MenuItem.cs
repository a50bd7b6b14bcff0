// Stand-in for the host CAD program's layer manager palette: a menu item with an update event (not the real host).
using System.Windows.Forms;

namespace Autodesk.AutoCAD.LayerManager
{
    public class MenuItem : ToolStripMenuItem
    {
        public event UpdateUIHandler Update;

        internal void RaiseUpdate()
        {
            var e = new UpdateUIEventArgs { Enabled = Enabled };
            Update?.Invoke(this, e);
            Enabled = e.Enabled;
        }

        /// <summary>The pointer rests on the item (its submenu is about to open).</summary>
        internal void RaiseMouseHover() => OnMouseHover(System.EventArgs.Empty);
    }
}
