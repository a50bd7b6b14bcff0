// Stand-in for the host's ribbon toggle button: not the real host. IsChecked raises PropertyChanged.
using System;

namespace Autodesk.Windows
{
    public class RibbonToggleButton : RibbonCommandItem
    {
        private bool isChecked;

        public bool IsChecked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; OnPropertyChanged(nameof(IsChecked)); }
        }

        /// <summary>Called by the ribbon once the item is set up.</summary>
        protected virtual void OnInitialized(object sender, EventArgs e) { }

        /// <summary>Ends the item's set-up (its properties are set), as the ribbon does: calls OnInitialized.</summary>
        public void EndInit() => OnInitialized(this, EventArgs.Empty);
    }
}
