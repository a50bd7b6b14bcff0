// Stand-in for the host's tooltip: not the real host.
namespace Autodesk.Internal.Windows
{
    public class ToolTip
    {
        /// <summary>Raised before a tooltip is shown, to ask for its content (the stand-in shows no hover tooltips).</summary>
        public event System.EventHandler<NeedToolTipEventArgs> NeedToolTip;

        public object Content { get; set; }

        public bool IsOpen { get; private set; }

        public void Show() => IsOpen = true;

        public void Close() => IsOpen = false;
    }
}
