// Stand-in for the host CAD program's layer manager palette: a toolbar button with an update event (not the real host).
using System.Windows.Forms;

namespace Autodesk.AutoCAD.LayerManager
{
    public class ToolBarButton : ToolStripButton
    {
        public event UpdateUIHandler Update;

        /// <summary>Asks the button's handlers whether it is enabled, as the palette does before it shows it.</summary>
        internal void RaiseUpdate()
        {
            var e = new UpdateUIEventArgs { Enabled = Enabled };
            Update?.Invoke(this, e);
            Enabled = e.Enabled;
        }
    }
}
