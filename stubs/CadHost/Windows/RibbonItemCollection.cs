// Stand-in for the host's ribbon item collection: not the real host.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonItemCollection : ObservableCollection<RibbonItem>
    {
    }
}
