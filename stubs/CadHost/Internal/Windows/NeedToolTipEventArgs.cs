// Stand-in for the host's tooltip request: not the real host. The owner asks for the content to show.
using System;

namespace Autodesk.Internal.Windows
{
    public class NeedToolTipEventArgs : EventArgs
    {
        public NeedToolTipEventArgs(object owner, object ownerItem) { Owner = owner; OwnerItem = ownerItem; }

        public object Owner { get; }
        public object OwnerItem { get; }
        public object Content { get; set; }
    }
}
