/*
 * Builds the row template for an offer list: each row is a ViewCell holding a tappable, rounded
 * frame with a fixed 160-wide banner column and a star column where the status icon and title
 * overlap. Bindings read TapCommand, ImageSource, OfferStatusImageSource and Title from each item.
 * The converter and font size come from FindStaticResource, which checks page resources before
 * application resources.
 */
using Rg.Plugins.Popup.Extensions;
using QuareLix.Controls;
using QuareLix.View.MOTemplates;
using QuareLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OffersMainPage : MOMainPage
	{
		private const string OfferBannerPlaceholder = "banner_zaslepka_ODE_dark";

		private DataTemplate CreateOfferItemTemplate()
		{
			// The factory runs once per created cell, so each row gets its own views and gesture
			// recognizer.
			return new DataTemplate(() =>
			{
				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");

				// DownsampleToViewSize decodes the bitmap at roughly the 160 width requested,
				// matching the fixed first column.
				var bannerImage = new FFImageLoading.Forms.CachedImage
				{
					DownsampleToViewSize = true,
					WidthRequest = 160d
				};
				bannerImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty,
					new Binding("ImageSource", converter: (IValueConverter)FindStaticResource("XamStringToBitmapConverter")));
				// Loading and error share one placeholder, so a failed image looks the same as one
				// still loading.
				bannerImage.LoadingPlaceholder = (Xamarin.Forms.ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(OfferBannerPlaceholder);
				bannerImage.ErrorPlaceholder = (Xamarin.Forms.ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(OfferBannerPlaceholder);

				var statusImage = new ThemedImage
				{
					IsVisible = true,
					WidthRequest = 30d,
					HeightRequest = 30d,
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.End
				};
				statusImage.SetValue(ThemedImage.IsThemedProperty, false);
				statusImage.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");

				var titleLabel = new Label
				{
					FontSize = (double)FindStaticResource("FontSize14"),
					Margin = new Thickness(10d, 0d, 30d, 0d),
					VerticalOptions = LayoutOptions.Center
				};
				titleLabel.SetBinding(Label.TextProperty, "Title");

				var detailsGrid = new Grid();
				// Column 1 is the star column; the banner stays in column 0 by default.
				Grid.SetColumn(detailsGrid, 1);
				detailsGrid.Children.Add(statusImage);
				detailsGrid.Children.Add(titleLabel);

				var contentGrid = new Grid
				{
					RowSpacing = 0d
				};
				contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160d) });
				contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				contentGrid.Children.Add(bannerImage);
				contentGrid.Children.Add(detailsGrid);

				var frame = new Frame
				{
					HasShadow = false,
					Padding = new Thickness(0d),
					CornerRadius = 5f,
					Margin = new Thickness(5d),
					IsClippedToBounds = true,
					Content = contentGrid
				};
				// A dynamic resource lets the background follow theme changes at runtime.
				frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
				frame.GestureRecognizers.Add(tapGesture);

				return new ViewCell
				{
					View = frame
				};
			});
		}

		/// <summary>
		/// A page-level key wins over an application key with the same name. The method returns
		/// null when neither dictionary exists or holds the key.
		/// </summary>
		private object FindStaticResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
