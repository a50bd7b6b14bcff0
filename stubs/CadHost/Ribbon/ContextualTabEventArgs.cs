// Stand-in for the host's contextual-tab event arguments: not the real host. The tabs shown and hidden.
using System;
using System.Collections.Generic;
using Autodesk.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    public class ContextualTabEventArgs : EventArgs
    {
        public ContextualTabEventArgs(IList<RibbonTab> displayedTabs, IList<RibbonTab> hiddenTabs)
        {
            DisplayedTabs = displayedTabs ?? new List<RibbonTab>();
            HiddenTabs = hiddenTabs ?? new List<RibbonTab>();
        }

        public IList<RibbonTab> DisplayedTabs { get; }
        public IList<RibbonTab> HiddenTabs { get; }
    }
}
