/*
 * Page setup: loads the XAML layout, binds a new view model, sets a title with its first letter
 * capitalized, then applies page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoreCasesFixPage : BaseContentPage
    {
        public MoreCasesFixPage() : base(null, false)
        {
            InitializeComponent();
            _viewModel = new ViewModel.Fix.MoreCasesFixPageViewModel();
            // Set after InitializeComponent, so the XAML-created elements inherit this view model
            // as their binding context.
            this.BindingContext = _viewModel;
            Title = Utils.StringUtil.FirstLetterToUpper(Str.vCaseTitleText.Value());
            SetPageColors();
        }
    }
}
