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

        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
