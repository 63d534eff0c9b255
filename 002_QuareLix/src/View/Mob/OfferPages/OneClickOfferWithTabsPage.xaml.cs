/*
 * Code-behind for a tabbed one-click offer page. The constructor creates and binds its own view
 * model. An image size handler copies the image's height to its parent layout, and tab selection
 * logs a click analytics event naming the offer.
 */
using System;
using QuareLix.Tiles;
using QuareLix.Utils.Extensions;
using QuareLix.ViewModel;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OneClickOfferWithTabsPage : BaseContentPage
	{
		private OneClickOfferWithTabsViewModel _viewModelCasted => _viewModel as OneClickOfferWithTabsViewModel;

		public OneClickOfferWithTabsPage() : base(null, false)
		{
			InitializeComponent();
			_viewModel = new OneClickOfferWithTabsViewModel();
			BindingContext = _viewModel;
			Title = Str.PAGE_ONECLICKOFFER_TITLE.Value();
		}

		void OfferImage_SizeChanged(object sender, EventArgs e)
		{
			var image = sender as FFImageLoading.Forms.CachedImage;
			var parent = image.Parent as Layout;
			// Heights of 10 or less are ignored, so an image not yet laid out (Xamarin reports -1)
			// doesn't collapse its parent.
			if (image.Height > 10 && image.Height != parent.Height)
			{
				parent.HeightRequest = image.Height;
			}
		}

		private void Handle_TabSelected(object sender, int e)
		{
			var offer = _viewModelCasted.Offer;
			// Only tabs 0 and 1 send an event; any other index sends nothing.
			switch (e)
			{
				case 0: 
					_analyticsService.TrackAction("Click", null, $"szczeg OoC {offer.Type.ToAnalyticCategory()} {offer.OfferId} plan taryfowy");
					break;
				case 1:
					_analyticsService.TrackAction("Click", null, $"szczeg OoC {offer.Type.ToAnalyticCategory()} {offer.OfferId} urządzenie");
					break;
			}
		}
	}
}
