// Stand-in for the host CAD program's EditorUserInteraction: not the real host. While it lives, the dialog is
// hidden so that the user can work in the drawing; disposing it shows the dialog again.
using System;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class EditorUserInteraction : IDisposable
    {
        private readonly Control window;
        private readonly bool wasVisible;

        internal EditorUserInteraction(Control window)
        {
            this.window = window;
            wasVisible = window != null && window.Visible;
        }

        public void End()
        {
            if (window != null && wasVisible && !window.IsDisposed) window.Show();
        }

        public void Dispose() => End();
    }
}
