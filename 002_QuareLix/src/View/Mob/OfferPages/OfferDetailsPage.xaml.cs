/*
 * Shows offer details on mobile: the page binds its own view model, keeps a carousel image sized
 * from the carousel width, lets the enclosing absolute layout follow that image's rendered height,
 * and forwards value clicks to the view model.
 */
using System;
using System.ComponentModel;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferDetailsPage : BaseContentPage
    {
        /// <summary>
        /// Typed view of the base _viewModel; null if it holds another type.
        /// </summary>
        OfferDetailsViewModel _viewModelCasted {get{return _viewModel as OfferDetailsViewModel; }  }
        public OfferDetailsPage() : base()
        {
            InitializeComponent();
            _viewModel = new OfferDetailsViewModel();
            BindingContext = _viewModel;
            Title = Str.vODPOfferDetailsText.Value();
            SetPageColors();
        }
        void LImage_SizeChanged(object sender, EventArgs e)
        {
            var _fCImage = sender as FFImageLoading.Forms.CachedImage;
            var _absLayout = (_fCImage.Parent as StackLayout).Parent as AbsoluteLayout;
            // Skips heights of 10 or less and unchanged heights, so early layout passes don't
            // shrink the layout.
            if (_fCImage.Height > 10 && _fCImage.Height != _absLayout.Height)
            {
                _absLayout.HeightRequest = _fCImage.Height;
            }
        }
        void VMOCarousel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StackLayout.Width))
            {
                var _lMOCarousel = sender as StackLayout;
                // Walks the fixed nesting from carousel to absolute layout to stack to image,
                // taking the first child at each level.
                var _abs = _lMOCarousel.Children[0] as AbsoluteLayout;
                var _stack = _abs.Children[0] as StackLayout;
                var _lImage = _stack.Children[0] as FFImageLoading.Forms.CachedImage;
                _lImage.WidthRequest = _lMOCarousel.Width;
                // Keeps a 400:223 ratio, so a width of 400 gives a height of 223.
                _lImage.HeightRequest = _lMOCarousel.Width * 223 / 400;
            }
        }
        internal void OnValueClicked(object sender, System.EventArgs e)
        {
            _viewModelCasted.OnValueClicked(sender);
        }
    }
}
