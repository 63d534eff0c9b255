/*
 * Shows an offer's tariff rows through a template built by LoadTariffRowTemplate, bound to a new
 * view model, and resizes an image's parent layout to match the image's height.
 */
using System;
using Xamarin.Forms;
using QuareLix.ViewModel;
using QuareLix.ViewModel.System.OffersViewModels;
using QuareLix.Model;


using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OneClickOfferTariffPage : BaseContentPage
    {
		public OneClickOfferTariffPage () : base() 
		{
			InitializeComponent ();
			// DetailsView only exists after InitializeComponent, so the template must be set here.
			DetailsView.ItemTemplate = new DataTemplate (LoadTariffRowTemplate);
            
			_viewModel = new OneClickOfferTariffViewModel();
			BindingContext = _viewModel;

			Title = Str.PAGE_ONECLICKOFFER_TITLE.Value();
        }

        private void OfferImage_SizeChanged(object sender, EventArgs e)
        {
            var image = sender as FFImageLoading.Forms.CachedImage;
            var parentLayout = image.Parent as Layout;

            // Heights of 10 or less, such as the -1 of an unmeasured image, are ignored, and an
            // equal height is not requested again.
            if(image.Height > 10 && image.Height != parentLayout.Height)
            {
                parentLayout.HeightRequest = image.Height;
            }
        }
    }
}
