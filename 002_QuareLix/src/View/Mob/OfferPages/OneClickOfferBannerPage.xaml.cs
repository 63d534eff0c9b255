/*
 * Shows a one-click offer banner bound to a new view model, and resizes the image's parent layout
 * to the image's rendered height.
 */
using System;
using QuareLix.ViewModel.System.OffersViewModels.OneClickOffers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferBannerPage : BaseContentPage
    {
        public OneClickOfferBannerPage()
        {
            InitializeComponent();
            _viewModel = new OneClickOfferBannerPageViewModel();
            BindingContext = _viewModel;
        }

        void OfferImage_SizeChanged(object sender, EventArgs e)
        {
            var image = sender as Controls.ThemedImage;
            var parent = image.Parent as Layout;

            // Heights of 10 or less are ignored; for example, a 240-high image in a 200-high
            // parent sets the parent's request to 240.
            if (image.Height > 10 && image.Height != parent.Height)
            {
                parent.HeightRequest = image.Height;
            }
        }
    }
}
