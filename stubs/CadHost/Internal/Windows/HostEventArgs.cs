// Stand-in for the host's ribbon host-event arguments: not the real host. What raised the event and where it goes.
using System;

namespace Autodesk.Internal.Windows
{
    public class HostEventArgs : EventArgs
    {
        /// <summary>The routed event (RibbonControl.HostEventEvent); a plain object here, WPF does not load.</summary>
        public object RoutedEvent { get; set; }
        public object Source { get; set; }
        public object OriginalSender { get; set; }
        public EventArgs OriginalEventArgs { get; set; }
        public RibbonHostEventTargets Target { get; set; }
    }
}
