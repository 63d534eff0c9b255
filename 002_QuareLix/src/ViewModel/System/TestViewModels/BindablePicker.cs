using Xamarin.Forms;

namespace QuareLix.ViewModel.System.TestViewModels
{
    /// <summary>
    /// The picker of the fake data page; it binds Title, ItemsSource and SelectedItem.
    /// </summary>
    public class BindablePicker : Picker
    {
    }
}
