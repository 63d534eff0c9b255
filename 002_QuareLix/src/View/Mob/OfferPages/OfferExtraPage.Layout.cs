/*
 * Builds the offer details page in code: an error tile above a content stack whose banner,
 * details, vouchers, share, contact and link sections show or hide through bindings.
 */
using System;
using System.Linq;

using FFImageLoading.Forms;

using QuareLix.Controls;
using QuareLix.Helpers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OfferExtraPage : BaseContentPage
	{
		private void InitializeComponent()
		{
			ScrollView scrollView = new ScrollView { IsClippedToBounds = true };

			StackLayout mainLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0
			};
			mainLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

			TileError tileError = new TileError();
			tileError.SetBinding(TileError.DataProperty, "ErrorData");
			tileError.SetBinding(VisualElement.IsVisibleProperty, "ErrorVisibility");
			tileError.Margin = new Thickness(0, 0, 0, 13);
			tileError.VerticalOptions = LayoutOptions.Start;
			mainLayout.Children.Add(tileError);

			StackLayout contentLayout = new StackLayout();
			contentLayout.SetBinding(VisualElement.IsVisibleProperty, "IsContentVisible");
			contentLayout.VerticalOptions = LayoutOptions.Start;

			// offer header
			StackLayout carouselLayout = new StackLayout { VerticalOptions = LayoutOptions.Start };
			carouselLayout.PropertyChanged += CarouselPropertyChanged;

			AbsoluteLayout bannerLayout = new AbsoluteLayout
			{
				VerticalOptions = LayoutOptions.Start,
				BackgroundColor = Color.Transparent
			};

			StackLayout imageLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.Transparent
			};
			AbsoluteLayout.SetLayoutBounds(imageLayout, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(imageLayout, AbsoluteLayoutFlags.All);

			CachedImage bannerImage = new CachedImage
			{
				VerticalOptions = LayoutOptions.Start,
				LoadingPlaceholder = "banner_zaslepka_ODE_dark",
				ErrorPlaceholder = "banner_zaslepka_ODE_dark"
			};
			bannerImage.SetBinding(CachedImage.SourceProperty, "Image");
			bannerImage.SizeChanged += ImageSizeChanged;
			imageLayout.Children.Add(bannerImage);
			bannerLayout.Children.Add(imageLayout);

			ThemedImage statusImage = new ThemedImage();
			statusImage.SetValue(ThemedImage.IsThemedProperty, false);
			statusImage.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");
			statusImage.IsVisible = true;
			AbsoluteLayout.SetLayoutBounds(statusImage, new Rectangle(1, 0, 48, 48));
			AbsoluteLayout.SetLayoutFlags(statusImage, AbsoluteLayoutFlags.PositionProportional);
			bannerLayout.Children.Add(statusImage);

			Grid retentionGrid = new Grid
			{
				BackgroundColor = Color.Black,
				Opacity = 0.7
			};
			AbsoluteLayout.SetLayoutBounds(retentionGrid, new Rectangle(0, 1, 1, 0.3));
			AbsoluteLayout.SetLayoutFlags(retentionGrid, AbsoluteLayoutFlags.All);
			retentionGrid.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("RetentionOfferText", converter: GetResource<IValueConverter>("UIContentVisibilityConverter")));

			Label retentionLabel = new Label
			{
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.WordWrap
			};
			retentionLabel.SetBinding(Label.TextProperty, "RetentionOfferText");
			retentionGrid.Children.Add(retentionLabel);
			bannerLayout.Children.Add(retentionGrid);
			carouselLayout.Children.Add(bannerLayout);

			carouselLayout.Children.Add(CreateSeparator(new Thickness(16, 0, 16, 0)));

			Grid titleGrid = new Grid
			{
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};
			Label titleLabel = new Label();
			titleLabel.SetBinding(Label.TextProperty, "Title");
			titleLabel.Style = GetResource<Style>("OfferHeaderLabelBoldStyle");
			titleLabel.Margin = new Thickness(20, 18, 20, 0);
			titleGrid.Children.Add(titleLabel);
			carouselLayout.Children.Add(titleGrid);

			RichHtmlLabel descriptionLabel = new RichHtmlLabel { Margin = new Thickness(20, 8, 20, 8) };
			descriptionLabel.SetBinding(Label.TextProperty, "Desc");
			carouselLayout.Children.Add(descriptionLabel);

			Label dateLabel = new Label { Margin = new Thickness(20, 0, 20, 23) };
			dateLabel.SetBinding(Label.TextProperty, "OfferDateDesc");
			dateLabel.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("OfferDateDesc", converter: GetResource<IValueConverter>("UIContentVisibilityConverter")));
			dateLabel.TextColor = GetResource<Color>("ColorThemeSecondary");
			dateLabel.FontSize = GetResource<double>("FontSize14");
			dateLabel.LineBreakMode = LineBreakMode.WordWrap;
			carouselLayout.Children.Add(dateLabel);

			carouselLayout.Children.Add(CreateSeparator(new Thickness(20, 0, 20, 24)));
			contentLayout.Children.Add(carouselLayout);

			// details
			RepeaterView detailsRepeater = new RepeaterView();
			detailsRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "DetailsItems");
			detailsRepeater.SetValue(StackLayout.SpacingProperty, 0d);
			detailsRepeater.Margin = new Thickness(20, 0, 20, 0);
			detailsRepeater.SetValue(RepeaterView.ItemTemplateProperty, CreateExtraItemTemplate());
			contentLayout.Children.Add(detailsRepeater);

			// vouchers
			RepeaterView voucherRepeater = new RepeaterView();
			voucherRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "VoucherItems");
			voucherRepeater.SetValue(StackLayout.SpacingProperty, 0d);
			VoucherSectionTemplate voucherLoader = new VoucherSectionTemplate { root = this };
			DataTemplate voucherTemplate = new DataTemplate(voucherLoader.LoadDataTemplate);
			voucherLoader.parentValues = new object[] { voucherTemplate, voucherRepeater, contentLayout, mainLayout, scrollView, this };
			voucherRepeater.SetValue(RepeaterView.ItemTemplateProperty, voucherTemplate);
			contentLayout.Children.Add(voucherRepeater);

			// share voucher
			StackLayout shareLayout = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
			shareLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRecommended");

			MOButton shareButton = new MOButton();
			shareButton.Style = GetResource<Style>("AccentStyle");
			shareButton.Text = Translate(Str.PAGE_OFFERDETAILS_SHAREVOUCHER_BUTTON);
			shareButton.SetBinding(MOButton.CommandProperty, "ShareVoucherCommand");
			shareButton.Margin = new Thickness(20, 0, 20, 13);
			shareLayout.Children.Add(shareButton);
			shareLayout.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 24)));
			contentLayout.Children.Add(shareLayout);

			// contact
			StackLayout contactLayout = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
			contactLayout.SetBinding(VisualElement.IsVisibleProperty, "IsContactVisible");

			Label contactLabel = new Label();
			contactLabel.Text = Translate(Str.vODPContactText);
			contactLabel.Style = GetResource<Style>("OfferHeaderLabelBoldStyle");
			contactLabel.Margin = new Thickness(0, 0, 0, 13);
			contactLayout.Children.Add(contactLabel);

			StackLayout phoneLayout = new StackLayout();
			phoneLayout.SetBinding(VisualElement.IsVisibleProperty, "IsNumberVisible");
			phoneLayout.Orientation = StackOrientation.Horizontal;
			TapGestureRecognizer callTap = new TapGestureRecognizer();
			callTap.SetBinding(TapGestureRecognizer.CommandProperty, "CallCommand");
			phoneLayout.GestureRecognizers.Add(callTap);

			ThemedImage phoneImage = new ThemedImage();
			phoneImage.SetValue(ThemedImage.IsThemedProperty, true);
			phoneImage.Margin = new Thickness(0);
			phoneImage.SetValue(ThemedImage.ThemedSourceProperty, "ikona_kontakt_sluchawka");
			phoneImage.HeightRequest = 24;
			phoneImage.WidthRequest = 24;
			phoneLayout.Children.Add(phoneImage);

			Label phoneLabel = new Label { Margin = new Thickness(20, 0, 0, 0) };
			phoneLabel.SetBinding(Label.TextProperty, "Tel");
			phoneLabel.HorizontalTextAlignment = TextAlignment.Center;
			phoneLabel.VerticalTextAlignment = TextAlignment.Center;
			phoneLabel.HeightRequest = 24;
			phoneLabel.Style = GetResource<Style>("OfferLabelNormalStyle");
			phoneLayout.Children.Add(phoneLabel);
			contactLayout.Children.Add(phoneLayout);

			StackLayout emailLayout = new StackLayout();
			emailLayout.SetBinding(VisualElement.IsVisibleProperty, "IsEmailVisible");
			emailLayout.Orientation = StackOrientation.Horizontal;
			TapGestureRecognizer emailTap = new TapGestureRecognizer();
			emailTap.SetBinding(TapGestureRecognizer.CommandProperty, "EmailCommand");
			emailLayout.GestureRecognizers.Add(emailTap);

			ThemedImage emailImage = new ThemedImage();
			emailImage.SetValue(ThemedImage.IsThemedProperty, true);
			emailImage.Margin = new Thickness(0);
			emailImage.SetValue(ThemedImage.ThemedSourceProperty, "ikona_kontakt_email");
			emailImage.HeightRequest = 24;
			emailImage.WidthRequest = 24;
			emailLayout.Children.Add(emailImage);

			Label emailLabel = new Label
			{
				Margin = new Thickness(20, 0, 0, 0),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HeightRequest = 24
			};
			emailLabel.SetBinding(Label.TextProperty, "Email");
			emailLabel.HorizontalOptions = LayoutOptions.Center;
			emailLabel.Style = GetResource<Style>("OfferLabelNormalStyle");
			emailLayout.Children.Add(emailLabel);
			contactLayout.Children.Add(emailLayout);

			contactLayout.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 24)));
			contentLayout.Children.Add(contactLayout);

			// links
			RepeaterView linkRepeater = new RepeaterView();
			linkRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "LinkItems");
			linkRepeater.SetValue(StackLayout.SpacingProperty, 0d);
			linkRepeater.Margin = new Thickness(20, 0, 20, 0);
			linkRepeater.SetValue(RepeaterView.ItemTemplateProperty, CreateLinkTemplate());
			contentLayout.Children.Add(linkRepeater);

			mainLayout.Children.Add(contentLayout);

			StackLayout bottomLayout = new StackLayout
			{
				Margin = new Thickness(8, 0, 8, 8),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HeightRequest = 64
			};
			mainLayout.Children.Add(bottomLayout);

			scrollView.Content = mainLayout;
			Content = scrollView;
		}

		BoxView CreateSeparator(Thickness margin)
		{
			BoxView separator = new BoxView();
			// Binds to the BoxViewHeight resource itself, scaled by PxToScaledSizeConverter.
			separator.SetBinding(VisualElement.HeightRequestProperty,
				new Binding(".", converter: GetResource<IValueConverter>("PxToScaledSizeConverter"),
					source: GetResource<object>("BoxViewHeight")));
			separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
			separator.Margin = margin;
			return separator;
		}

		static string Translate(Str text)
		{
			return (string)new TranslateExtension { Text = text }.ProvideValue(null);
		}

		static T GetResource<T>(string key)
		{
			// Throws if the key is absent or its value is not a T.
			return (T)Application.Current.Resources[key];
		}
	}
}
