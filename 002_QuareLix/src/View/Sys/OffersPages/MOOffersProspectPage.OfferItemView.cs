/*
 * Builds the card for a single offer on the prospect page: a banner with a status icon over it, a
 * bold title and an HTML-rendered description, all inside a themed box. Every shown value is bound
 * to the card's binding context (ImageSource, OfferStatusImageSource, Title, Desc, TapCommand), so
 * the card shows whatever item it is bound to. Styles and converters come from FindResource, which
 * searches the page's resources before the application's.
 */
#pragma warning disable 1591

namespace QuareLix.View.Sys.OffersPages
{
	public partial class MOOffersProspectPage : global::QuareLix.View.BaseContentPage
	{

		private global::Xamarin.Forms.ContentView CreateOfferItemView() {
			var tapRecognizer = new global::Xamarin.Forms.TapGestureRecognizer();
			tapRecognizer.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("TapCommand"));

			var bannerImage = new global::FFImageLoading.Forms.CachedImage {
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.Start,
				DownsampleToViewSize = true,
				LoadingPlaceholder = (global::Xamarin.Forms.ImageSource)new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
				ErrorPlaceholder = (global::Xamarin.Forms.ImageSource)new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
				WidthRequest = 300d
			};
			// If FindResource finds no "XamStringToBitmapConverter", null is passed and the
			// binding applies no converter.
			bannerImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty,
				new global::Xamarin.Forms.Binding("ImageSource", converter: (global::Xamarin.Forms.IValueConverter)FindResource("XamStringToBitmapConverter")));

			var statusImage = new global::QuareLix.Controls.ThemedImage {
				WidthRequest = 28d,
				HeightRequest = 28d,
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.Start,
				HorizontalOptions = global::Xamarin.Forms.LayoutOptions.End
			};
			statusImage.SetValue(global::QuareLix.Controls.ThemedImage.IsThemedProperty, false);
			statusImage.SetBinding(global::QuareLix.Controls.ThemedImage.ThemedSourceProperty, new global::Xamarin.Forms.Binding("OfferStatusImageSource"));

			var imageGrid = new global::Xamarin.Forms.Grid {
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.Start,
				RowSpacing = 0d,
				WidthRequest = 300d
			};
			// Neither child is given a row or column, so both share cell 0,0; with End and Start
			// options the status icon sits over the banner's top-right corner.
			imageGrid.Children.Add(bannerImage);
			imageGrid.Children.Add(statusImage);

			var titleLabel = new global::Xamarin.Forms.Label {
				// A missing style key gives null here, leaving the label with no style rather than
				// failing.
				Style = (global::Xamarin.Forms.Style)FindResource("OfferHeaderLabelBoldStyle"),
				Margin = new global::Xamarin.Forms.Thickness(10d, 18d, 10d, 0d)
			};
			titleLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Title"));

			var descriptionLabel = new global::QuareLix.Controls.RichHtmlLabel {
				Margin = new global::Xamarin.Forms.Thickness(10d, 8d, 10d, 10d)
			};
			descriptionLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Desc"));

			var textStack = new global::Xamarin.Forms.StackLayout {
				HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand
			};
			textStack.Children.Add(titleLabel);
			textStack.Children.Add(descriptionLabel);

			var contentStack = new global::Xamarin.Forms.StackLayout {
				WidthRequest = 300d
			};
			contentStack.Children.Add(imageGrid);
			contentStack.Children.Add(textStack);

			var boxGrid = new global::Xamarin.Forms.Grid {
				// The box and everything in it ignore touches, so a tap falls through to rootGrid
				// and its recognizer.
				InputTransparent = true,
				Margin = new global::Xamarin.Forms.Thickness(5d, 5d, 5d, 5d)
			};
			// A dynamic resource keeps the background in step if "ColorThemeBox" is replaced at
			// runtime.
			boxGrid.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "ColorThemeBox");
			boxGrid.Children.Add(contentStack);

			var rootGrid = new global::Xamarin.Forms.Grid();
			// Tapping anywhere on the card runs the bound TapCommand.
			rootGrid.GestureRecognizers.Add(tapRecognizer);
			rootGrid.Children.Add(boxGrid);

			return new global::Xamarin.Forms.ContentView {
				Padding = new global::Xamarin.Forms.Thickness(0d),
				Content = rootGrid
			};
		}

		/// <summary>
		/// Page keys win over application keys with the same name. Returns null when neither
		/// dictionary has the key or there is no current application.
		/// </summary>
		private object FindResource(string key) {
			object value;
			if (this.Resources != null && this.Resources.TryGetValue(key, out value))
				return value;
			if (global::Xamarin.Forms.Application.Current != null
				&& global::Xamarin.Forms.Application.Current.Resources != null
				&& global::Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}

#pragma warning restore 1591
