// Stand-in for the host's ribbon button that runs a command: not the real host.
namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonCommandButton : Autodesk.Windows.RibbonCommandItem
    {
        public string CommandParameter { get; set; }

        /// <summary>Raised with the button as sender when the palette sends a host event.</summary>
        public event System.EventHandler<Autodesk.Internal.Windows.HostEventArgs> HostEvent;

        internal void RaiseHostEvent(Autodesk.Internal.Windows.HostEventArgs args) => HostEvent?.Invoke(this, args);
    }
}
