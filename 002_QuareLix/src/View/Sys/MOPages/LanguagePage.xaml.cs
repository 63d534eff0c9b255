/*
 * Xamarin.Forms page that loads its compiled XAML, then makes a new LanguageSettingsViewModel the
 * source for its bindings.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.ViewModel.System.MOPages;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguagePage : BaseContentPage
    {
        public LanguagePage() : base(null, false)
        {
            InitializeComponent ();
            _viewModel = new LanguageSettingsViewModel();
            // Set after InitializeComponent, so the bindings declared in the XAML resolve against
            // this view model.
            BindingContext = _viewModel;
        }
    }
}
