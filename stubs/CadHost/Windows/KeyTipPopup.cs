// Stand-in for the host's key-tip popup of the application button: not the real host. The stand-in
// shows no popup, so Opened is never raised.
using System;

namespace Autodesk.Windows
{
    public class KeyTipPopup
    {
        public event EventHandler Opened;
    }
}
