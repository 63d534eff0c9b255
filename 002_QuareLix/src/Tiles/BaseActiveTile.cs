/*
 * Bindable tile with a Title. Its default TapCommand sets IsActive to true, which raises
 * PropertyChanged only when IsActive was false.
 */
using System.Windows.Input;
using QuareLix.Mvvm;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class BaseActiveTile : BindableBase
    {
        private bool _isActive;

        public string Title { get; set; }
        public ICommand TapCommand { get; set; }

        public bool IsActive
        {
            get { return _isActive; }
            set { SetProperty(ref _isActive, value); }
        }

        public BaseActiveTile()
        {
            TapCommand = new Command(() => { IsActive = true; });
        }
    }
}
