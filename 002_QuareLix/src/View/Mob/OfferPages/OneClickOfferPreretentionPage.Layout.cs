/*
 * Builds the preretention offer page in code. A scrolling offer view and an error panel share one
 * grid, and their visibility is bound in opposite ways to IsErrorVisible. Templates are added to
 * Resources first so that later FindResource calls can find them.
 */
using System;
using QuareLix.ViewModel;
using QuareLix.Controls;

using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickPreretentionOfferPage: BaseContentPage
	{
		private void InitializeComponent()
		{
			Resources = new ResourceDictionary();
			Resources.Add("OfferDetailsItemTemplate", CreateOfferDetailTemplate());
			Resources.Add("OfferSummaryItemTemplate", new DataTemplate(LoadDataTemplate));
			Resources.Add("OfferCustomerDataItemTemplate", CreateOfferCustomerDataTemplate());

			var rootGrid = new Grid();

			var offerScrollView = new ScrollView();
			offerScrollView.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("IsErrorVisible", converter: (IValueConverter)FindResource("UIInvertBoolenConverter")));

			var offerLayout = new StackLayout();
			offerLayout.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("ProgressVisibility", converter: (IValueConverter)FindResource("UIInvertBoolenConverter")));

			var imageGrid = new Grid();
			var placeholderConverter = new FFImageLoading.Forms.ImageSourceConverter();
			var offerImage = new CachedImage
			{
				LoadingPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
				ErrorPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
				VerticalOptions = LayoutOptions.Start
			};
			offerImage.SetBinding(CachedImage.SourceProperty,
				new Binding("Offer.ImageSource", converter: (IValueConverter)FindResource("XamStringToBitmapConverter")));
			offerImage.SizeChanged += OfferImage_SizeChanged;
			imageGrid.Children.Add(offerImage);

			var favoriteImage = new ThemedImage
			{
				IsVisible = true,
				WidthRequest = 30,
				HeightRequest = 30,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.End
			};
			favoriteImage.SetValue(ThemedImage.IsThemedProperty, false);
			favoriteImage.SetValue(ThemedImage.ThemedSourceProperty, "favorite_off");
			imageGrid.Children.Add(favoriteImage);
			offerLayout.Children.Add(imageGrid);

			var tabControl = new MOTabControl();
			tabControl.SetBinding(MOTabControl.ItemsSourceProperty, "Tabs");
			tabControl.SetValue(MOTabControl.TabTitlePropertyPathProperty, "Title");
			tabControl.SetValue(MOTabControl.ContentPropertyPathProperty, "Content");
			tabControl.TabSelected += Handle_TabSelected;
			tabControl.SetValue(MOTabControl.ContentTemplateProperty, new DataTemplate(new TabContentTemplate { parentValues = new object[] { this } }.LoadDataTemplate));
			offerLayout.Children.Add(tabControl);

			var summaryLayout = new StackLayout();
			summaryLayout.SetBinding(VisualElement.IsVisibleProperty,
				new Binding("Summary", converter: (IValueConverter)FindResource("IsEmptyToVisibilityConverter")));

			var summaryTitle = new Label
			{
				FontSize = (double)FindResource("FontSize24"),
				Style = (Style)FindResource("LabelBoldStyle"),
				Margin = new Thickness(16, 40, 16, 24)
			};
			summaryTitle.SetBinding(Label.TextProperty, "Summary.Title");
			summaryLayout.Children.Add(summaryTitle);

			var separator = new BoxView();
			separator.SetBinding(VisualElement.HeightRequestProperty,
				new Binding(".", converter: (IValueConverter)FindResource("PxToScaledSizeConverter"), source: FindResource("BoxViewHeight")));
			separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
			summaryLayout.Children.Add(separator);

			var summaryElements = new RepeaterView();
			summaryElements.SetBinding(RepeaterView.ItemsSourceProperty, "Summary.Elements");
			summaryElements.ItemTemplate = (DataTemplate)FindResource("OfferSummaryItemTemplate");
			summaryLayout.Children.Add(summaryElements);

			var preretentionLabel = new Label
			{
				Text = Translate(Str.PAGE_ONECLICKOFFER_PRERETENTION_TEXT),
				FontSize = (double)FindResource("FontSize24"),
				Style = (Style)FindResource("LabelBoldStyle"),
				Margin = new Thickness(16, 40, 16, 24),
				HorizontalTextAlignment = TextAlignment.Center
			};
			summaryLayout.Children.Add(preretentionLabel);
			offerLayout.Children.Add(summaryLayout);

			var noDiscountLabel = new Label
			{
				FontSize = (double)FindResource("FontSize12"),
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(16, 24, 16, 0)
			};
			noDiscountLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
			var noDiscountTap = new TapGestureRecognizer();
			noDiscountTap.SetBinding(TapGestureRecognizer.CommandProperty, "NoDiscountOfferCommand");
			noDiscountLabel.GestureRecognizers.Add(noDiscountTap);
			var noDiscountText = new FormattedString();
			noDiscountText.Spans.Add(new Span { Text = Translate(Str.PAGE_ONECLICKOFFER_NO_DISCOUNT) });
			noDiscountText.Spans.Add(new Span { Text = " " });
			var hereSpan = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontFamily = (string)FindResource("FontHelveticaBold"),
				Text = "tutaj",
				FontSize = (double)FindResource("FontSize12")
			};
			hereSpan.SetDynamicResource(Span.TextColorProperty, "ColorThemeOrange");
			noDiscountText.Spans.Add(hereSpan);
			noDiscountLabel.FormattedText = noDiscountText;
			offerLayout.Children.Add(noDiscountLabel);

			var hintLabel = new Label
			{
				Margin = new Thickness(16, 16, 16, 0),
				Text = Translate(Str.PAGE_ONECLICKOFFER_HINT),
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = (double)FindResource("FontSize12")
			};
			hintLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
			offerLayout.Children.Add(hintLabel);

			var contractsPricesGrid = new Grid
			{
				Margin = new Thickness(0, 24, 0, 0),
				HeightRequest = 56
			};
			contractsPricesGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
			contractsPricesGrid.ColumnDefinitions.Add(new ColumnDefinition());
			contractsPricesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			var contractsPricesTap = new TapGestureRecognizer();
			contractsPricesTap.SetBinding(TapGestureRecognizer.CommandProperty, "ContractsPricesCommand");
			contractsPricesGrid.GestureRecognizers.Add(contractsPricesTap);
			var contractsPricesLabel = new Label
			{
				Text = Translate(Str.PAGE_ONECLICKOFFER_CONTRACTS_PRICES),
				Style = (Style)FindResource("LabelBoldStyle"),
				FontSize = (double)FindResource("FontSize16"),
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(16, 0, 16, 0)
			};
			contractsPricesGrid.Children.Add(contractsPricesLabel);
			var contractsPricesChevron = new ThemedImage
			{
				HeightRequest = 30,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 16, 0)
			};
			Grid.SetColumn(contractsPricesChevron, 1);
			contractsPricesChevron.SetValue(ThemedImage.ThemedSourceProperty, "chevron");
			contractsPricesChevron.SetValue(ThemedImage.IsThemedProperty, true);
			contractsPricesGrid.Children.Add(contractsPricesChevron);
			offerLayout.Children.Add(contractsPricesGrid);

			var shoppingConditionsGrid = new Grid
			{
				Margin = new Thickness(0, 6, 0, 0),
				HeightRequest = 56
			};
			shoppingConditionsGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
			shoppingConditionsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			shoppingConditionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			var shoppingConditionsTap = new TapGestureRecognizer();
			shoppingConditionsTap.SetBinding(TapGestureRecognizer.CommandProperty, "GeneralShoppingConditionsCommand");
			shoppingConditionsGrid.GestureRecognizers.Add(shoppingConditionsTap);
			var shoppingConditionsLabel = new Label
			{
				Text = Translate(Str.PAGE_ONECLICKOFFER_GENERAL_SHOPPING_CONDITIONS_TEXT),
				Style = (Style)FindResource("LabelBoldStyle"),
				FontSize = (double)FindResource("FontSize16"),
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(16, 0, 16, 0)
			};
			shoppingConditionsGrid.Children.Add(shoppingConditionsLabel);
			var shoppingConditionsChevron = new ThemedImage
			{
				HeightRequest = 30,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 16, 0)
			};
			Grid.SetColumn(shoppingConditionsChevron, 1);
			shoppingConditionsChevron.SetValue(ThemedImage.ThemedSourceProperty, "chevron");
			shoppingConditionsChevron.SetValue(ThemedImage.IsThemedProperty, true);
			shoppingConditionsGrid.Children.Add(shoppingConditionsChevron);
			offerLayout.Children.Add(shoppingConditionsGrid);

			offerScrollView.Content = offerLayout;
			rootGrid.Children.Add(offerScrollView);

			var errorLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.Center,
				Spacing = 20
			};
			errorLayout.SetBinding(VisualElement.IsVisibleProperty, "IsErrorVisible");

			var errorImage = new ThemedImage
			{
				HeightRequest = 112,
				WidthRequest = 126
			};
			errorImage.SetValue(ThemedImage.ThemedSourceProperty, "big_error_icon");
			errorImage.SetValue(ThemedImage.IsThemedProperty, true);
			errorLayout.Children.Add(errorImage);

			var errorLabel = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = (double)FindResource("FontSize18"),
				HorizontalTextAlignment = TextAlignment.Center,
				Text = Translate(Str.PAGE_ONECLICKOFFER_ERROR),
				Margin = new Thickness(20, 0, 20, 0)
			};
			errorLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
			errorLayout.Children.Add(errorLabel);

			var retryButton = new MOButton
			{
				Style = (Style)FindResource("AccentStyle"),
				Margin = new Thickness(20, 0, 20, 0)
			};
			retryButton.Text = Translate(Str.Refresh);
			retryButton.SetBinding(MOButton.CommandProperty, "RetryCommand");
			errorLayout.Children.Add(retryButton);

			var contactButton = new MOButton
			{
				Style = (Style)FindResource("OutlineStyle")
			};
			contactButton.Text = Translate(Str.PAGE_ONECLICKOFFER_BUTTON_CONTACT);
			contactButton.Margin = new Thickness(20, 0, 20, 0);
			contactButton.SetBinding(MOButton.CommandProperty, "ContactCommand");
			errorLayout.Children.Add(contactButton);

			rootGrid.Children.Add(errorLayout);

			Content = rootGrid;
		}

		/// <summary>
		/// Checks the page's own resources before the application's, and returns null when neither
		/// has the key.
		/// </summary>
		private object FindResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}

		private static string Translate(Str text)
		{
			return (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue(null);
		}
	}
}
