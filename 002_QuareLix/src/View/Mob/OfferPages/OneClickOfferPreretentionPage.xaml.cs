/*
 * Displays a one-click offer summary: the constructor creates and binds the view model and sets a
 * localized title, a size handler keeps the image's parent layout as tall as the image, and a tab
 * handler reports which detail tab was clicked to analytics, naming the offer's category and id.
 */
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils.Extensions;
using QuareLix.ViewModel.System.OffersViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        /// <summary>
        /// Null if the view model is of another type, but the constructor always assigns this type.
        /// </summary>
        OneClickOfferSummaryViewModel _viewModelCasted => _viewModel as OneClickOfferSummaryViewModel;

        public OneClickPreretentionOfferPage() : base(null, false)
        {
			InitializeComponent();

            _viewModel = new OneClickOfferSummaryViewModel();
            BindingContext = _viewModel;
			Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_TITLE);
        }        

        private void OfferImage_SizeChanged(object sender, EventArgs e)
        {
            var image = sender as FFImageLoading.Forms.CachedImage;
            var container = image.Parent as Layout;
            // Heights of 10 or less, including the unset -1, never resize the container, and an
            // equal height is not requested again.
            if (image.Height > 10 && image.Height != container.Height)
            {
                container.HeightRequest = image.Height;
            }
        }

        void Handle_TabSelected(object sender, int e)
        {
			OfferTile offer = _viewModelCasted.Offer;
            // Only tabs 0 and 1 are tracked; any other index sends nothing.
            switch (e)
            {
				case 0:
					_analyticsService.TrackAction("Click", null, string.Format("szczeg OoC {0} {1} plan taryfowy", offer.Type.ToAnalyticCategory(), offer.OfferId));
					break;
				case 1:
					_analyticsService.TrackAction("Click", null, string.Format("szczeg OoC {0} {1} urządzenie", offer.Type.ToAnalyticCategory(), offer.OfferId));
					break;
            }
        }
    }
}
