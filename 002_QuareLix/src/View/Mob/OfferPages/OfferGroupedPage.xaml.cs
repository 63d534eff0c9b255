/*
 * Builds an OfferGroupedViewModel as the page's binding context and sets the title from an
 * OfferProductBundle passed to Prepare. On iOS it gives the view model a ScrollForIOS callback
 * that moves the offer list. Two layout handlers keep offer images sized: one makes an image's
 * parent match the image's height, the other sizes a nested image from its row's width at a fixed
 * ratio.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Services;
using System.Threading.Tasks;
using System.ComponentModel;
using FFImageLoading.Cache;
using FFImageLoading;
using QuareLix.Navigation.Bundle;
using QuareLix.ViewModel.System.OffersViewModels;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferGroupedPage : BaseContentPage
    {
        OfferGroupedViewModel _viewModelCasted => _viewModel as OfferGroupedViewModel;

        public OfferGroupedPage() : base(null, false)
        {
            InitializeComponent();
            _viewModel = new OfferGroupedViewModel();
            BindingContext = _viewModel;
            SetPageColors();

            if (Device.RuntimePlatform == Device.iOS)
            {
                // When there are more than two offers, this jumps without animation to the last
                // offer, pauses briefly, then jumps back to the first offer.
                _viewModelCasted.ScrollForIOS = async () =>
                {
                    if(_viewModelCasted.OffersList.Count > 2)
                    {
                        OfferGroupedList.ScrollTo(
                           _viewModelCasted.OffersList[_viewModelCasted.OffersList.Count - 1], 
                           ScrollToPosition.End, 
                           false);
                        
                        // delay for IOS
                        await Task.Delay(5);

                        OfferGroupedList.ScrollTo(
                           _viewModelCasted.OffersList[0],
                           ScrollToPosition.End,
                           false);
                    } 

                };
            }
        }

        void OfferImage_SizeChanged(object sender, EventArgs e)
        {
            var imageControl = sender as FFImageLoading.Forms.CachedImage;

            var imageContainer = imageControl.Parent as Layout;
            // Heights of 10 or less are ignored, and the container is only updated when its height
            // differs from the image's.
            if (imageControl.Height > 10 && imageControl.Height != imageContainer.Height)
            {
                imageContainer.HeightRequest = imageControl.Height;
            }
        }

        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);
            var offerGroupBundle = bundle as OfferProductBundle;
            // Any other bundle type leaves the title unchanged, though base.Prepare has already
            // run.
            if (offerGroupBundle == null)
                return;

            Title = offerGroupBundle.OfferProduct.OfferName;

        }
        void StackLayoutPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "Width")
            {
                var layOut = sender as StackLayout;

                // Relies on the exact XAML nesting: StackLayout, then Grid, AbsoluteLayout,
                // StackLayout and CachedImage, each as a first child; reordering the template
                // breaks this cast chain.
                var image = (((((layOut.Children[0] as Grid).Children[0] as AbsoluteLayout).Children[0] as StackLayout).Children[0] as FFImageLoading.Forms.CachedImage));

                image.WidthRequest = layOut.Width;
                // Keeps a 400:223 width-to-height ratio, so a 400-wide row gives a 223-high image
                // and a 200-wide row gives 111.5.
                image.HeightRequest = layOut.Width * 223 / 400;
                image.ReloadImage();

            }


        }

    }


}
