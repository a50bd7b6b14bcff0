/*
 * Derived view models route their property setters through SetProperty, which compares values,
 * stores the new one, then raises PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BraraLix.Base
{
    /// <summary>
    /// Base class of the view models: raises PropertyChanged when SetProperty changes a value.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // An equal value returns false and raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            // The field is stored before notifying, so handlers that read the property see the new
            // value.
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
