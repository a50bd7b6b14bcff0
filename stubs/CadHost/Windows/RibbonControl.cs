// Stand-in for the host's ribbon control: not the real host.
namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public bool OffsetTabs { get; set; }

        public bool DisplayAppMenuButtonInRibbonVisible { get; set; }

        /// <summary>The tabs shown (contextual ones included) and the one active.</summary>
        public System.Collections.ObjectModel.ObservableCollection<RibbonTab> Tabs { get; } = new System.Collections.ObjectModel.ObservableCollection<RibbonTab>();

        public RibbonTab ActiveTab
        {
            get => activeTab;
            set { if (activeTab == value) return; activeTab = value; value?.RaiseActivated(); }
        }

        private RibbonTab activeTab;

        /// <summary>The host event routed to the ribbon's tabs and items (HostEventArgs.RoutedEvent).</summary>
        public static readonly object HostEventEvent = new object();
    }
}
