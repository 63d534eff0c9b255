using Xamarin.Forms;

namespace QuareLix.ViewModel.System.TestViewModels
{
    /// <summary>
    /// Picker of the fake-data page, whose items and selection are bound.
    /// </summary>
    public class BindablePicker : Picker
    {
    }
}
