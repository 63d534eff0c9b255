/*
 * Base for bindable models. SetProperty compares the old and new values with object.Equals, writes
 * the field and raises PropertyChanged only on a real change, and returns whether it did. The
 * property name defaults to the caller's member name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuareLix.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }
            storage = value;

            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
