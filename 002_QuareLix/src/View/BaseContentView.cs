/*
 * A stack layout that relays its view model's close-popup request to the handler set on its own
 * ClosePopup property.
 */
using QuareLix.ViewModel;
using Xamarin.Forms;

namespace QuareLix.View
{
    public class BaseContentView : StackLayout
    {
        protected BaseViewModel _viewModel;
        public System.Action ClosePopup { get; set; }

        public BaseContentView(BaseViewModel baseViewModel)
        {
            _viewModel = baseViewModel;
            if (_viewModel != null)
            {
                // ClosePopup is read only when the model calls it, so a handler assigned after
                // construction still works.
                _viewModel.ClosePopup = () =>
                {
                    ClosePopup?.Invoke();
                };
            }
        }
    }
}
