// Stand-in for the host's ribbon item: not the real host. Its properties raise PropertyChanged.
using System.ComponentModel;

namespace Autodesk.Windows
{
    public class RibbonItem : INotifyPropertyChanged
    {
        private bool isVisible = true;
        private bool isEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsVisible
        {
            get => isVisible;
            set { isVisible = value; OnPropertyChanged(nameof(IsVisible)); }
        }

        public bool IsEnabled
        {
            get => isEnabled;
            set { isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); }
        }

        protected virtual void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        private object toolTip;
        private string text;

        public object ToolTip
        {
            get => toolTip;
            set { toolTip = value; OnPropertyChanged(nameof(ToolTip)); }
        }

        private string id;

        public string Id
        {
            get => id;
            set { id = value; OnPropertyChanged(nameof(Id)); }
        }

        public string Text
        {
            get => text;
            set { text = value; OnPropertyChanged(nameof(Text)); }
        }

        /// <summary>Raises PropertyChanged (through OnPropertyChanged) for a property of a derived item.</summary>
        public void NotifyPropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        /// <summary>Copies the source's ribbon properties into this item (as the ribbon does when it instantiates an item).</summary>
        public virtual void CopyFrom(RibbonItem source)
        {
            if (source == null) return;
            IsVisible = source.IsVisible;
            IsEnabled = source.IsEnabled;
            ToolTip = source.ToolTip;
            Text = source.Text;
        }
    }
}
