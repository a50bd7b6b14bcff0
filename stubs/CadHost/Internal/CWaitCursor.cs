// Stand-in for the host's wait cursor: not the real host. Shows the wait cursor until disposed.
using System;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Internal
{
    public class CWaitCursor : IDisposable
    {
        private readonly Cursor previous = Cursor.Current;

        public CWaitCursor() { Cursor.Current = Cursors.WaitCursor; }

        public void Dispose() { Cursor.Current = previous; }
    }
}
