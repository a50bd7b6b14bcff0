// Stand-in for the host's ribbon palette (the window holding the ribbon control): not the real host.
namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        internal RibbonPaletteSet() { }

        public Autodesk.Windows.RibbonControl RibbonControl { get; } = new Autodesk.Windows.RibbonControl();

        /// <summary>Raised when contextual tabs are shown or hidden (ShowContextualTabs, as the selection does).</summary>
        public event System.EventHandler<ContextualTabEventArgs> ContextualTabDisplayed;

        /// <summary>Shows the contextual tabs (added to the ribbon's tabs) and hides others, raising ContextualTabDisplayed.</summary>
        public void ShowContextualTabs(System.Collections.Generic.IList<Autodesk.Windows.RibbonTab> displayed, System.Collections.Generic.IList<Autodesk.Windows.RibbonTab> hidden)
        {
            var args = new ContextualTabEventArgs(displayed, hidden);
            foreach (var tab in args.HiddenTabs) RibbonControl.Tabs.Remove(tab);
            foreach (var tab in args.DisplayedTabs) if (!RibbonControl.Tabs.Contains(tab)) RibbonControl.Tabs.Add(tab);
            ContextualTabDisplayed?.Invoke(this, args);
        }

        /// <summary>Sends a host event to every shown tab and to the command buttons on it (each one the sender of its own).</summary>
        public void OnHostEvent(object sender, Autodesk.Internal.Windows.HostEventArgs args)
        {
            foreach (var tab in new System.Collections.Generic.List<Autodesk.Windows.RibbonTab>(RibbonControl.Tabs))
            {
                tab.RaiseHostEvent(args);
                foreach (var panel in tab.Panels)
                    if (panel.Source != null) RaiseOnItems(panel.Source.Items, args);
            }
        }

        private static void RaiseOnItems(Autodesk.Windows.RibbonItemCollection items, Autodesk.Internal.Windows.HostEventArgs args)
        {
            foreach (Autodesk.Windows.RibbonItem item in new System.Collections.Generic.List<Autodesk.Windows.RibbonItem>(items))
            {
                if (item is RibbonCommandButton button) button.RaiseHostEvent(args);
                if (item is Autodesk.Windows.RibbonSplitButton split) RaiseOnItems(split.Items, args);
            }
        }
    }
}
