// Stand-in for the host's ribbon menu item: not the real host.
namespace Autodesk.Windows
{
    public class RibbonMenuItem : RibbonCommandItem
    {
        // Kept as object: a field of a WPF type would make this class need the WPF framework
        // assemblies (absent under Mono) just to load.
        private object textBinding, image, largeImage;

        public System.Windows.Data.Binding TextBinding { get => (System.Windows.Data.Binding)textBinding; set => textBinding = value; }

        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)image; set => image = value; }

        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)largeImage; set => largeImage = value; }
    }
}
