// Stand-in for the host's bound system variable: not the real host. Value reads the host's variable;
// PropertyChanged ("Value") is raised when the host sets it.
using System.ComponentModel;

namespace Autodesk.AutoCAD.Windows.Data
{
    public class SystemVariable : INotifyPropertyChanged
    {
        internal SystemVariable(string name) { Name = name; }

        public string Name { get; }

        public object Value
        {
            get => CadHost.Host.GetSystemVariable(Name);
            set => CadHost.Host.SetSystemVariable(Name, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal void NotifyChanged() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
    }
}
