/*
 * Builds the item template for the offers list as a card: a tappable frame holding an image with a
 * favorite icon on top, followed by a box with a title and a description. Each card's content
 * comes from bindings to the item's TapCommand, ImageSource, Title and Desc properties.
 */
using FFImageLoading.Forms;
using QuareLix.Controls;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OffersMainPage : MOMainPage
	{
		private DataTemplate CreateOfferTemplate()
		{
			// The factory lambda runs once for each item the list shows, so every card gets its
			// own views and gesture recognizer.
			return new DataTemplate(() =>
			{
				// Clipping, together with zero padding, keeps the image inside the frame's bounds.
				// The margin spaces cards 16 apart at the sides and 24 below.
				var frame = new Frame()
						{ HasShadow = false, BackgroundColor = Color.Transparent, IsClippedToBounds = true, Padding = new Thickness(0), Margin = new Thickness(16, 0, 16, 24) };

				var offerTapGesture = new TapGestureRecognizer();
				offerTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TapCommand"));
				frame.GestureRecognizers.Add(offerTapGesture);
				
				var productView = new StackLayout();
				var grid = new Grid();

				var offerImage = new CachedImage();
				// The converter is fetched from application resources by key, and the cast throws
				// if that key is missing or holds another type.
				offerImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource", converter: (IValueConverter)Application.Current.Resources["XamStringToBitmapConverter"]));
				// The same image serves as both the loading and the error placeholder.
				offerImage.LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark");
				offerImage.ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark");
				// Every card's image subscribes to the same page-level handler.
				offerImage.SizeChanged += MainOfferOneClickImage_SizeChanged;
				offerImage.VerticalOptions = LayoutOptions.Start;

			    grid.Children.Add(offerImage);

				var favoriteImage = new ThemedImage()
				{
					IsThemed = false,
					ThemedSource = "favorite_off",
					IsVisible = true,
					WidthRequest = 30,
					HeightRequest = 30,
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.End,
				};
				// Neither child sets a row or column, so both share cell 0,0 and the favorite icon
				// overlays the image's top-right corner.
				grid.Children.Add(favoriteImage);

				productView.Children.Add(grid);
				
				var titleBox = new StackLayout { Padding = new Thickness(10, 12, 10, 12) };
				Grid.SetRow(titleBox, 1);
				titleBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
				var title = new Label();
				title.SetBinding(Label.TextProperty, "Title");
				title.FontSize = (double)Application.Current.Resources["FontSize20"];
				title.FontFamily = (string)Application.Current.Resources["FontHelveticaBold"];
				title.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
				title.FontAttributes = FontAttributes.Bold;
				titleBox.Children.Add(title);

				var descLabel = new Label();
				descLabel.SetBinding(Label.TextProperty, new Binding("Desc"));
				descLabel.Margin = new Thickness(0, 5, 0, 0);
				descLabel.FontSize = (double)Application.Current.Resources["FontSize14"];
				descLabel.FontFamily = (string)Application.Current.Resources["FontHelveticaBold"];
				// This color is read once when the card is built, so unlike the title's dynamic
				// resource it does not follow later theme changes.
				descLabel.TextColor = (Color)Application.Current.Resources["ColorThemePrimary"];
				descLabel.FontAttributes = FontAttributes.Bold;
				titleBox.Children.Add(descLabel);

				productView.Children.Add(titleBox);
				frame.Content = productView;
				return frame;
			});
		}
	}
}
