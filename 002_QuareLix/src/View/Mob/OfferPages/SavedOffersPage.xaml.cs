/*
 * Shows the user's saved offers, with a SavedOffersViewModel as the binding context. Tap handlers
 * read the OfferTile bound to the tapped view and pass it to the view model, to open it or remove
 * it. On iOS the page gives the view model a callback that scrolls the list. Two layout handlers
 * size a grid's first image from the grid's width, then fit the grid's height to that image.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;
using QuareLix.Tiles;
using QuareLix.ViewModel.System.OffersViewModels;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SavedOffersPage : BaseContentPage
    {
        /// <summary>
        /// Returns null when the base field _viewModel holds some other type.
        /// </summary>
        private SavedOffersViewModel _viewModelCasted
        {
            get
            {
                return _viewModel as SavedOffersViewModel;
            }
        }

        public SavedOffersPage(bool isProspectUser = false)
            : base(null, false)
        {
            InitializeComponent();

            _viewModel = new SavedOffersViewModel();
            BindingContext = _viewModel;
            _viewModelCasted.IsProspectUser = isProspectUser;
            this.Title = Str.PageSavedOffersTitle.Value();
            SetPageColors();

            if (Device.RuntimePlatform == Device.iOS)
            {
                _viewModelCasted.ScrollForIOS = async () =>
                {
                    // Runs only with three or more offers: it jumps to the last item, waits 5 ms,
                    // then jumps back to the first, all without animation.
                    if (_viewModelCasted.SavedOffersList.Count > 2)
                    {
                        OfferList.ScrollTo(_viewModelCasted.SavedOffersList[_viewModelCasted.SavedOffersList.Count - 1], ScrollToPosition.End, false);
                        await Task.Delay(5);
                        OfferList.ScrollTo(_viewModelCasted.SavedOffersList[0], ScrollToPosition.End, false);
                    }
                };
            }
        }

        private void OfferListItemTapped(object sender, EventArgs e)
        {
            OfferTile tile = (sender as Xamarin.Forms.View).BindingContext as OfferTile;
            _viewModelCasted.OfferElement_OnTapped(tile);
        }

        private void OfferSavedChangeItemTapped(object sender, EventArgs e)
        {
            OfferTile tile = (sender as Xamarin.Forms.View).BindingContext as OfferTile;
            _viewModelCasted.RemoveOffer(tile);
        }

        void VMOCarouselPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Grid.WidthProperty.PropertyName)
            {
                Grid bg = sender as Grid;
                Image image = (sender as Grid).Children[0] as Image;

                // Skips the update when the width already matches, so the sizes are not set again.
                if (image.WidthRequest != bg.Width)
                {
                    image.WidthRequest = bg.Width;
                    // Keeps a 400:223 ratio, e.g. a 360-wide grid gives 360 * 223 / 400 = 200.7.
                    image.HeightRequest = bg.Width * 223 / 400;
                }
            }
        }

        void ImageSizeChanged(object sender, System.EventArgs e)
        {
            Image vmoImage = sender as Image;
            Grid envelope = vmoImage.Parent as Grid;

            // Heights of 10 or less leave the grid unchanged.
            if (vmoImage.Height > 10 && vmoImage.Height != envelope.Height)
            {
                envelope.HeightRequest = vmoImage.Height;
            }
        }
    }
}
