using QuareLix.ViewModel.System.MOPages;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginByMailPage
    {
        /// <summary>
        /// The base constructor receives null and false; their meaning lies in BaseContentPage, so
        /// keep these arguments unless that class changes.
        /// </summary>
        public LoginByMailPage() : base(null, false)
        {
            //Init visual elements
            InitializeComponent();

            //Init view-model
            _viewModel = new LoginByMailPageViewModel();
            // The XAML bindings (IsVisible, NumberToRegister, Next) resolve against this
            // view-model, so it must be set before the page is shown.
            BindingContext = _viewModel;

            //Disables title
            Title = string.Empty;

            //Sets specials colors for this page
            SetPageColors();
        }
    }
}
