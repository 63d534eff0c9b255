/*
 * Constructs the page by loading its compiled XAML, binding it to a newly created view model, then
 * setting a localized title and the page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;

using QuareLix;
using QuareLix.Controls;
using QuareLix.View.MOTemplates;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOMorePageSettings : MOMainPage
    {
        public MOMorePageSettings() : base(null, true)
        {

            InitializeComponent();

            GaViewName = "ustawienia";
            _viewModel = new ViewModel.System.MOPages.MOMorePageSettingsViewModel();
            // Bindings declared in the XAML resolve against this view model once it becomes the
            // binding context.
            BindingContext = _viewModel;

            Title = WordingExtension.Value(Str.PageSettingsTitle);
            SetPageColors();
        }
    }
}
