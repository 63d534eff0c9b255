/*
 * Builds a Xamarin.Forms page for one-click offer results, binding its XAML to a new results view
 * model with the navigation bar turned off.
 */
using QuareLix.ViewModel.System.OffersViewModels.OneClickOffers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferResultPage : BaseContentPage
    {
        public OneClickOfferResultPage() : base(null, false)
        {
            this.InitializeComponent();

            this._viewModel = new OneClickOfferResultPageViewModel();
            // XAML bindings resolve against this view model from here on.
            this.BindingContext = this._viewModel;
            this._viewModel.HasNavBar = false;
        }
    }
}
