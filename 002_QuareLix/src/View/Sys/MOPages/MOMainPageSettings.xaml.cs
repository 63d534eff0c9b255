using QuareLix.ViewModel.System.MOPages;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys.MOPages
{
    /// <summary>
    /// MO main page settings.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOMainPageSettings : BaseContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuareLix.View.Sys.MOPages.MOMainPageSettings"/> class.
        /// </summary>
        public MOMainPageSettings()
        : base(null, true)
        {
            InitializeComponent();

            // The view model must exist before it is bound; the XAML button's Command binds to its
            // CommandReset, so the restore button does nothing until BindingContext is set.
            this._viewModel = new MOMainPageSettingsViewModel();
            BindingContext = this._viewModel;
            // The translated text is capitalised for use as the page title.
            Title = StringUtil.FirstLetterToUpper(Str.vMPSGoToMainPageText.Value());
            this.SetPageColors();
        }
    }
}
