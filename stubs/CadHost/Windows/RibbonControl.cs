// Stand-in for the host's ribbon control: not the real host.
namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public bool OffsetTabs { get; set; }

        public bool DisplayAppMenuButtonInRibbonVisible { get; set; }
    }
}
