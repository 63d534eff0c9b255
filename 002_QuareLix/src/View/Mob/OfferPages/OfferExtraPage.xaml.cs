/*
 * Code-behind for a page bound to an OfferExtraViewModel: it sizes each carousel image from its
 * container's width, stretches the image's AbsoluteLayout to the image height, and forwards value
 * clicks to the view model. The layout handlers assume a fixed nesting of root StackLayout,
 * AbsoluteLayout, StackLayout, CachedImage.
 */
using System;
using System.ComponentModel;
using FFImageLoading.Forms;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferExtraPage : BaseContentPage
    {
        /// <summary>
        /// Yields null if the base view model is not an OfferExtraViewModel.
        /// </summary>
        OfferExtraViewModel _viewModelCasted => _viewModel as OfferExtraViewModel;

        public OfferExtraPage() : base(null, true)
        {
            InitializeComponent();

            _viewModel = new OfferExtraViewModel();
            BindingContext = _viewModel;
            Title = Str.vODPOfferDetailsText.Value();
            SetPageColors();
        }

        void ImageSizeChanged(object sender, EventArgs e)
        {
            var Image = sender as CachedImage;
            var StackLayout = Image.Parent as StackLayout;
            var AbsoluteLayout = StackLayout.Parent as AbsoluteLayout;

            // Heights of 10 or less are ignored, and an equal height is not reassigned.
            if (Image.Height > 10 && Image.Height != AbsoluteLayout.Height)
            {
                AbsoluteLayout.HeightRequest = Image.Height;
            }
        }

        void CarouselPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Width")
            {
                StackLayout Root = sender as StackLayout;
                CachedImage Image = (((Root.Children[0] as AbsoluteLayout).Children[0]) as StackLayout).Children[0] as CachedImage;

                Image.WidthRequest = Root.Width;
                // Keeps a 400:223 ratio, e.g. width 200 gives height 111.5.
                Image.HeightRequest = Root.Width * 223.0 / 400.0;
            }
        }

        void OnValueClicked(object sender, EventArgs e)
        {
            _viewModelCasted.OnValueClicked(sender);
        }
    }
}
