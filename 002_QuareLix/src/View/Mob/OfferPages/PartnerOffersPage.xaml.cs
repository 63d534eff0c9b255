/*
 * Code-behind for a Xamarin.Forms page that lists partner offers. The constructor creates a
 * PartnerOffersViewModel, binds it, and on iOS gives it a scroll callback. Tap handlers pass the
 * tapped view's OfferTile to the view model. Size handlers keep each offer image and its container
 * at matching sizes.
 */
using QuareLix.ViewModel.System.OffersViewModels;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PartnerOffersPage : BaseContentPage
    {
        /// <summary>
        /// Returns the base page's _viewModel as a PartnerOffersViewModel, or null if it is another
        /// type.
        /// </summary>
        private PartnerOffersViewModel _viewModelCasted
        {
            get { return _viewModel as PartnerOffersViewModel; }
        }

        public PartnerOffersPage(bool isProspectUser = false) : base(null, false)
        {
            InitializeComponent();
            _viewModel = new PartnerOffersViewModel();
            BindingContext = _viewModel;
            _viewModelCasted.IsProspectUser = isProspectUser;
            Title = WordingExtension.Value(Str.OCPIPartnerOffer);
            SetPageColors();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // The view model can call this callback. With more than two offers, it scrolls to
                // the last offer and then, 5 ms later, back to the first.
                _viewModelCasted.ScrollForIOS = async () =>
                {
                    if (_viewModelCasted.OffersList.Count > 2)
                    {
                        OfferList.ScrollTo(_viewModelCasted.OffersList[_viewModelCasted.OffersList.Count - 1], ScrollToPosition.End, false);

                        await Task.Delay(5);
                        OfferList.ScrollTo(_viewModelCasted.OffersList[0], ScrollToPosition.End, false);
                    }
                };
            }
        }

        private void OfferListItemTapped(object sender, EventArgs e)
        {
            // The sender's BindingContext is cast with "as", so a context that is not an OfferTile
            // is passed as null.
            _viewModelCasted.OfferElement_OnTapped((sender as Xamarin.Forms.View).BindingContext as Tiles.OfferTile);
        }

        private void OfferSavedChangeItemTapped(object sender, EventArgs e)
        {
            _viewModelCasted.OfferSaveIsChangedOnTapped((sender as Xamarin.Forms.View).BindingContext as Tiles.OfferTile);
        }

        private void ImageSizeChanged(object sender, EventArgs e)
        {
            var image = sender as Image;
            var parent = ((image.Parent as StackLayout).Parent as AbsoluteLayout);

            // Heights of 10 or less are ignored, and no request is made when the parent already
            // has the image's height.
            if (image.Height > 10 && image.Height != parent.Height)
            {
                parent.HeightRequest = image.Height;
            }
        }

        private void VMOCarouselPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WidthProperty.PropertyName)
            {
                var absLayout = sender as StackLayout;
                // Expects the first child to be an AbsoluteLayout whose own first child is the
                // Image.
                var image = (((absLayout.Children[0] as AbsoluteLayout).Children)[0] as Image);
                image.WidthRequest = absLayout.Width;
                // Keeps a 400:223 ratio, so a width of 400 gives a height of 223 and a width of
                // 200 gives 111.5.
                image.HeightRequest = absLayout.Width * 223 / 400;
            }
        }
    }
}
