/*
 * Code-behind for an offer details page that binds a new view model, sets title and colours, and
 * keeps the image's outer layout as tall as the image.
 */
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys.OffersPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SrodyZOrangeOfferPage : BaseContentPage
    {
        private SrodyZOrangeOfferViewModel _viewModelCasted => _viewModel as SrodyZOrangeOfferViewModel;

        public SrodyZOrangeOfferPage() : base()
        {
            InitializeComponent();

            _viewModel = new ViewModel.System.OffersViewModels.SrodyZOrangeOfferViewModel();
            BindingContext = _viewModel;

            Title = Str.vODPOfferDetailsText.Value();

            SetPageColors();
        }

        private void LImage_SizeChanged(object sender, System.EventArgs e)
        {
            var image = sender as Image;
            // Expects Image inside StackLayout inside AbsoluteLayout; other nesting throws here.
            var layout = (image.Parent as StackLayout).Parent as AbsoluteLayout;

            // Skips heights of 10 or less, such as the -1 reported before layout, and unchanged
            // heights.
            if (image.Height > 10 && image.Height != layout.Height)
            {
                layout.HeightRequest = image.Height;
            }
        }
    }
}
