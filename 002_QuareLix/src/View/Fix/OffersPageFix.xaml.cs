/*
 * Builds the offers page: the constructor loads the XAML, stores a new OffersFixViewModel in the
 * inherited _viewModel, binds the page to it, then sets the title and colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffersPageFix : MOTemplates.MOMainPage
    {
        ViewModel.Fix.OffersFixViewModel mViewModelCasted
        {
            // Yields null rather than throwing if _viewModel holds another type, because of the as
            // cast.
            get { return _viewModel as ViewModel.Fix.OffersFixViewModel; }
        }

        public OffersPageFix() : base(null, true)
        {
            InitializeComponent();
            _viewModel = new ViewModel.Fix.OffersFixViewModel();
            // The XAML bindings resolve against this view model once it becomes the binding
            // context.
            BindingContext = _viewModel;
            Title = Str.MenuPageItemMobileOffers.Value();
            SetPageColors();
        }
    }
}
