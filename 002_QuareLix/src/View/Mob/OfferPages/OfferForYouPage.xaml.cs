/*
 * Shows an offer detail page whose view model is created in the constructor and set as the binding
 * context. Through the UpdateGridContent callback, the page packs the terminal price, monthly
 * payment and loyalty blocks into consecutive grid columns, skipping empty values. Two size
 * handlers keep carousel images at a 400:223 ratio and stretch each hosting layout to its image
 * height.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using QuareLix.ViewModel.System.OffersViewModels;
using QuareLix.ViewModel.System;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferForYouPage : BaseContentPage
    {
		OfferForYouViewModel mViewModelCasted
		{
			get { return _viewModel as OfferForYouViewModel; }
		}

		public OfferForYouPage() : base(null, false)
		{
			InitializeComponent();

			_viewModel = new OfferForYouViewModel();
			BindingContext = _viewModel;
			Title = Str.vODPOfferDetailsText.Value ();
			// Each non-empty value takes the next free column, so with an empty terminal price the
			// monthly payment lands in column 0 and loyalty in column 1.
			mViewModelCasted.UpdateGridContent = () => 
			{
				int columnIndex = 0;
				if (!string.IsNullOrEmpty (
				      mViewModelCasted.bTerminalPrice))
				{
					Grid.SetColumn (vTerminalStackLayout, columnIndex);
					columnIndex++;
				}

				if (!string.IsNullOrEmpty (
				      mViewModelCasted.bMonthlyPayment))
				{
					Grid.SetColumn (vMonthlyPaymentStackLayout, columnIndex);
					columnIndex++;
				}

				if (!string.IsNullOrEmpty (
				      mViewModelCasted.bLoyalty))
				{
					Grid.SetColumn (vLoyaltyStackLayout, columnIndex);
				}
			};

			SetPageColors ();
		}

		void LImage_SizeChanged (object sender, EventArgs e)
		{
			// Setting the image's height call this event.
			var lImage = sender as CachedImage;
			var lHostingAbsoluteLayout = lImage.Parent.Parent as Xamarin.Forms.View;
			// Heights of 10 or less are ignored, and the request is only written when it differs
			// from the host's current height.
			if(lImage.Height > 10 &&
			   lImage.Height != lHostingAbsoluteLayout.Height)
			{
				lHostingAbsoluteLayout.HeightRequest = lImage.Height;
			}
		}
		
		void VMOCarousel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Fix the size of the carousel images.
			if(e.PropertyName == "Width")
			{
				var lCarouselHolder = sender as StackLayout;
				// If the holder's first child is not an AbsoluteLayout whose first child is a
				// StackLayout, a cast gives null and this line throws.
				var lImage = (((lCarouselHolder.Children[0] as AbsoluteLayout).Children[0] as StackLayout)).Children[0] as CachedImage;

				// Force the width and height.
				lImage.WidthRequest = lCarouselHolder.Width;
				// A 400-wide holder gives a 223-high image; a 200-wide holder gives 111.5.
				lImage.HeightRequest = lCarouselHolder.Width * 223f / 400f;
			}
		}
    }
}
