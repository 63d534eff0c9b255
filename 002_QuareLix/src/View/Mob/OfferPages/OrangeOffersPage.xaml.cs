/*
 * Code-behind for the offers page: the constructor creates and binds the view model and, on iOS,
 * hands it a scroll callback. Event handlers keep offer images sized to their containers and pass
 * the tapped item's OfferTile to the view model.
 */
using FFImageLoading;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;

using QuareLix.ViewModel.System.OffersViewModels;
using QuareLix.ViewModel;
using QuareLix.Tiles;
using QuareLix.Controls;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OrangeOffersPage : BaseContentPage
    {
        private OrangeOffersViewModel _viewModelCasted => _viewModel as OrangeOffersViewModel;

        public OrangeOffersPage(bool isProspectUser = false) : base()
        {
            InitializeComponent();

            GaViewName = "Oferty Orange";

            _viewModel = new OrangeOffersViewModel();

            BindingContext = _viewModel;
            // This must come after _viewModel is assigned, because _viewModelCasted casts that
            // field and is null before then.
            _viewModelCasted.IsProspectUser = isProspectUser;

            Title = Str.OCPIOrangeOffer.Value();

            SetPageColors();

            // ScrollForIOS is set only on iOS, so other platforms keep the view model's own value.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            _viewModelCasted.ScrollForIOS = async () =>
            {

                // With more than two offers, the list jumps to the last item and then back to the
                // first, with no animation and a 5 ms pause in between.
                if (_viewModelCasted.OffersList.Count > 2)
                {
                    OfferList.ScrollTo(_viewModelCasted.OffersList[_viewModelCasted.OffersList.Count - 1], ScrollToPosition.End, false);

                    await Task.Delay(5);

                    OfferList.ScrollTo(_viewModelCasted.OffersList[0], ScrollToPosition.End, false);
                }

            };
        }

        private void ImageSizeChanged(object sender, System.EventArgs e)
        {
            var img = sender as Image;
            // This expects the image to sit in a StackLayout inside an AbsoluteLayout. Any other
            // nesting throws here.
            var absoluteLayout = (img.Parent as StackLayout).Parent as AbsoluteLayout;

            // Heights of 10 or less are ignored, and an equal height skips the request, so layout
            // isn't requested again for no change.
            if (img.Height > 10 && img.Height != absoluteLayout.Height)
            {
                absoluteLayout.HeightRequest = img.Height;
            }
        }

        void OfferListItemTapped(object sender, System.EventArgs e)
        {
            _viewModelCasted.OfferElementOnTapped((sender as Xamarin.Forms.View).BindingContext as OfferTile);
        }

        void OfferSavedChangeItemTapped(object sender, System.EventArgs e)
        {
            _viewModelCasted.OfferSaveIsChangedOnTapped((sender as Xamarin.Forms.View).BindingContext as OfferTile);
        }

        void VMOCarouselPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Width")
            {
                var view = sender as StackLayout;
                var image = (view.Children[0] as AbsoluteLayout).Children[0] as Image;
                image.WidthRequest = view.Width;
                // This keeps a 400:223 aspect ratio. For example, a width of 200 gives a height of
                // 111.5.
                image.HeightRequest = view.Width * 223 / 400;
                view.ForceLayout();
            }
        }
    }
}
