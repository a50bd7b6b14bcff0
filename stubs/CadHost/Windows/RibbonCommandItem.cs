// Stand-in for the host's ribbon command item: not the real host.
namespace Autodesk.Windows
{
    public class RibbonCommandItem : RibbonItem
    {
        public System.Windows.Input.ICommand CommandHandler { get; set; }
    }
}
