using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuareLix.ViewModels
{
    /// <summary>
    /// Base of the section view models: SetValue stores the new value and raises PropertyChanged
    /// when it differs from the old one.
    /// </summary>
    public class NotifyableBaseObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetValue<T>(ref T field, Func<T> value, [CallerMemberName] string propertyName = null)
        {
            var newValue = value();
            if (Equals(field, newValue))
                return false;
            field = newValue;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
