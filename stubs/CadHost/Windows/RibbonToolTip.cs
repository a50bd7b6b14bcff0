// Stand-in for the host's ribbon tooltip: not the real host. It holds what it is given.
namespace Autodesk.Windows
{
    public class RibbonToolTip
    {
        public string Title { get; set; }
        public object Content { get; set; }
        public bool IsHelpEnabled { get; set; } = true;
    }
}
