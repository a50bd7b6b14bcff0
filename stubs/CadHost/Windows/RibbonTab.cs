// Stand-in for the host's ribbon tab: not the real host. Holds its panels, finds items by id, raises Activated
// when the ribbon control makes it the active tab.
using System;
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonTab
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public ObservableCollection<RibbonPanel> Panels { get; } = new ObservableCollection<RibbonPanel>();

        public event EventHandler Activated;

        internal void RaiseActivated() => Activated?.Invoke(this, EventArgs.Empty);

        /// <summary>Raised with the tab as sender when the palette sends a host event (RibbonPaletteSet.OnHostEvent).</summary>
        public event EventHandler<Autodesk.Internal.Windows.HostEventArgs> HostEvent;

        internal void RaiseHostEvent(Autodesk.Internal.Windows.HostEventArgs args) => HostEvent?.Invoke(this, args);

        /// <summary>The item with this id in the tab's panels (also inside split buttons); null if none.</summary>
        public RibbonItem FindItem(string id)
        {
            foreach (RibbonPanel panel in Panels)
            {
                if (panel.Source == null) continue;
                RibbonItem found = Find(panel.Source.Items, id);
                if (found != null) return found;
            }
            return null;
        }

        private static RibbonItem Find(RibbonItemCollection items, string id)
        {
            foreach (RibbonItem item in items)
            {
                if (item.Id == id) return item;
                if (item is RibbonSplitButton split)
                {
                    RibbonItem inner = Find(split.Items, id);
                    if (inner != null) return inner;
                }
            }
            return null;
        }
    }
}
