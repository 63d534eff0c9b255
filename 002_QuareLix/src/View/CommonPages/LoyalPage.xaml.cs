/*
 * Sets up a Xamarin.Forms page bound to a new LoyalPageViewModel, with a localized title and page
 * colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.ViewModel.CommonModel;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyalPage : BaseContentPage
    {
        /// <summary>
        /// Null when _viewModel holds another type, because it uses as.
        /// </summary>
        private LoyalPageViewModel _viewModelCasted { get { return _viewModel as LoyalPageViewModel; } }

        public LoyalPage() : base()
        {
            InitializeComponent();

            _viewModel = new LoyalPageViewModel();
            BindingContext = _viewModel;
            Title = WordingExtension.Value(Str.LoyalPageTitle);

            SetPageColors();
        }
    }
}
