/*
 * Page that creates its own view model, binds the page to it, and sets a localized title and page
 * colors.
 */
using QuareLix.ViewModel.Mob.Ode;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.Ode
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OdeAssentsWithIncentiveItemPage : BaseContentPage
    {
        /// <summary>
        /// The as cast yields null when _viewModel holds another type.
        /// </summary>
        private OdeAssentsWithIncentiveItemViewModel _viewModelCasted => _viewModel as OdeAssentsWithIncentiveItemViewModel;

        public OdeAssentsWithIncentiveItemPage() : base(null, true)
        {
            InitializeComponent();
            _viewModel = new OdeAssentsWithIncentiveItemViewModel();
            // Set after InitializeComponent, so bindings resolve against the loaded XAML elements.
            BindingContext = _viewModel;
            Title = Str.vAssentsPMTitleText.Value();
            SetPageColors();
        }
    }
}
