/*
 * Builds the offer page's visual tree by hand and assigns it to Content. The root grid holds a
 * scrollable offer view and an error view in the same cell, and the IsErrorVisible property drives
 * both of them. Nearly every element binds by path to properties and commands on the inherited
 * BindingContext, so the view-model supplies the data and the actions. Three item templates go
 * into the page resources first. GetResource checks the page resources before the application's,
 * which is where styles, converters and font sizes come from. Helper methods build the repeated
 * hint labels and tappable link rows, and Translate resolves the localized strings once, at build
 * time.
 */
using System;
using FFImageLoading.Forms;
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickOfferWithTabsPage : BaseContentPage
	{
		/// <summary>
		/// Creates every control in local variables and keeps no fields. The only links back to the
		/// page are the SizeChanged and TabSelected handlers and the page passed into the tab
		/// template. Content is set last, so the page shows nothing until the whole tree is built.
		/// </summary>
		void InitializeComponent ()
		{
			// Replaces any existing page dictionary. Page-level lookups then see only these three
			// templates, and every other key falls through to application resources in
			// GetResource. This must run before the template lookup for the summary repeater.
			Resources = new ResourceDictionary ();
			Resources.Add ("OfferDetailsItemTemplate", CreateOfferRowTemplate ());
			// The DataTemplate wraps LoadDataTemplate as a factory, so each summary element gets
			// its own freshly built view.
			Resources.Add ("OfferSummaryItemTemplate", new DataTemplate (new SummaryItemTemplate ().LoadDataTemplate));
			Resources.Add ("OfferCustomerDataItemTemplate", CreateTitleValueTemplate ());

			var rootGrid = new Grid ();

			var scrollView = new ScrollView ();
			// This converter binding and the direct binding on errorStack both read
			// IsErrorVisible, so the error state switches which of the two grid children is
			// visible.
			scrollView.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsErrorVisible", converter: GetResource<IValueConverter> ("UIInvertBoolenConverter")));

			var contentStack = new StackLayout ();
			// Hides the offer content while ProgressVisibility is set. The scroll view itself
			// stays visible unless the error view takes over.
			contentStack.SetBinding (VisualElement.IsVisibleProperty, new Binding ("ProgressVisibility", converter: GetResource<IValueConverter> ("UIInvertBoolenConverter")));

			// Banner with favourite marker
			var bannerGrid = new Grid ();
			var offerImage = new CachedImage ();
			// The banner source comes through a converter from Offer.ImageSource. The same
			// placeholder is used while loading and on failure, so the banner keeps its slot
			// either way.
			offerImage.SetBinding (CachedImage.SourceProperty, new Binding ("Offer.ImageSource", converter: GetResource<IValueConverter> ("XamStringToBitmapConverter")));
			offerImage.SetValue (CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter ().ConvertFromInvariantString ("banner_zaslepka_ODE_dark"));
			offerImage.SetValue (CachedImage.ErrorPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter ().ConvertFromInvariantString ("banner_zaslepka_ODE_dark"));
			offerImage.VerticalOptions = LayoutOptions.Start;
			// The banner's rendered size is passed to OfferImage_SizeChanged each time it changes.
			offerImage.SizeChanged += OfferImage_SizeChanged;
			bannerGrid.Children.Add (offerImage);

			// The banner grid has no row or column definitions, so the favourite marker shares
			// cell 0,0 with the banner. Start and End options pin it to the top-right corner over
			// the image. Its source is fixed at favorite_off and not bound.
			var favoriteImage = new ThemedImage ();
			favoriteImage.SetValue (ThemedImage.IsThemedProperty, false);
			favoriteImage.SetValue (ThemedImage.ThemedSourceProperty, "favorite_off");
			favoriteImage.IsVisible = true;
			favoriteImage.WidthRequest = 30d;
			favoriteImage.HeightRequest = 30d;
			favoriteImage.VerticalOptions = LayoutOptions.Start;
			favoriteImage.HorizontalOptions = LayoutOptions.End;
			bannerGrid.Children.Add (favoriteImage);
			contentStack.Children.Add (bannerGrid);

			// Title and description
			var headerStack = new StackLayout ();
			headerStack.SetBinding (VisualElement.IsVisibleProperty, "IsOffer2uOr4u");

			var titleGrid = new Grid ();
			// The star column takes all remaining width for the title. The auto column has no
			// child here, so it collapses to zero width.
			titleGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			titleGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			var titleLabel = new Label ();
			titleLabel.SetBinding (Label.TextProperty, "OfferTitle");
			titleLabel.Style = GetResource<Style> ("OfferHeaderLabelBoldStyle");
			titleLabel.Margin = new Thickness (20d, 18d, 20d, 0d);
			titleGrid.Children.Add (titleLabel);
			headerStack.Children.Add (titleGrid);

			var descriptionLabel = new RichHtmlLabel ();
			descriptionLabel.Margin = new Thickness (20d, 8d, 20d, 8d);
			descriptionLabel.SetBinding (Label.TextProperty, "OfferDescription");
			headerStack.Children.Add (descriptionLabel);
			contentStack.Children.Add (headerStack);

			// Tabs
			var tabControl = new MOTabControl ();
			tabControl.SetBinding (MOTabControl.ItemsSourceProperty, "Tabs");
			tabControl.SetValue (MOTabControl.TabTitlePropertyPathProperty, "Title");
			tabControl.SetValue (MOTabControl.ContentPropertyPathProperty, "Content");
			tabControl.SetValue (MOTabControl.AdditionalContentPropertyPathProperty, "AdditionalContent");
			tabControl.TabSelected += Handle_TabSelected;
			// Passes this page in parentValues to the tab template factory. The control builds a
			// new content view from LoadDataTemplate for the items in Tabs, reading Title, Content
			// and AdditionalContent by the paths set above.
			tabControl.SetValue (MOTabControl.ContentTemplateProperty, new DataTemplate (new TabContentTemplate { parentValues = new object[] { this } }.LoadDataTemplate));
			contentStack.Children.Add (tabControl);

			// Summary
			var summaryStack = new StackLayout ();
			// The whole summary block, title, separator and list, hides or shows through the
			// converter applied to Summary itself.
			summaryStack.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Summary", converter: GetResource<IValueConverter> ("IsEmptyToVisibilityConverter")));

			var summaryTitleLabel = new Label ();
			summaryTitleLabel.SetBinding (Label.TextProperty, "Summary.Title");
			summaryTitleLabel.FontSize = GetResource<double> ("FontSize24");
			summaryTitleLabel.Style = GetResource<Style> ("LabelBoldStyle");
			summaryTitleLabel.Margin = new Thickness (16d, 40d, 16d, 24d);
			summaryStack.Children.Add (summaryTitleLabel);

			var summarySeparator = new BoxView ();
			// The path "." with an explicit source binds to the BoxViewHeight resource value
			// itself, scaled by PxToScaledSizeConverter. The separator height therefore does not
			// depend on the BindingContext.
			summarySeparator.SetBinding (VisualElement.HeightRequestProperty, new Binding (".", converter: GetResource<IValueConverter> ("PxToScaledSizeConverter"), source: GetResource<object> ("BoxViewHeight")));
			summarySeparator.SetDynamicResource (VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
			summaryStack.Children.Add (summarySeparator);

			var summaryRepeater = new RepeaterView ();
			summaryRepeater.SetBinding (RepeaterView.ItemsSourceProperty, "Summary.Elements");
			// Resolves from the page dictionary filled at the top, not from the application
			// resources.
			summaryRepeater.ItemTemplate = GetResource<DataTemplate> ("OfferSummaryItemTemplate");
			summaryStack.Children.Add (summaryRepeater);
			contentStack.Children.Add (summaryStack);

			// "No discount" link
			var noDiscountLabel = new Label ();
			noDiscountLabel.FontSize = GetResource<double> ("FontSize12");
			noDiscountLabel.VerticalOptions = LayoutOptions.Center;
			noDiscountLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
			noDiscountLabel.Margin = new Thickness (16d, 24d, 16d, 0d);
			// The recognizer sits on the whole label, so tapping anywhere in the sentence runs
			// NoDiscountOfferCommand, not only the bold span.
			var noDiscountTap = new TapGestureRecognizer ();
			noDiscountTap.SetBinding (TapGestureRecognizer.CommandProperty, "NoDiscountOfferCommand");
			noDiscountLabel.GestureRecognizers.Add (noDiscountTap);

			var noDiscountText = new FormattedString ();
			noDiscountText.Spans.Add (new Span { Text = Translate (Str.PAGE_ONECLICKOFFER_NO_DISCOUNT) });
			noDiscountText.Spans.Add (new Span { Text = " " });
			var noDiscountLinkSpan = new Span ();
			noDiscountLinkSpan.FontAttributes = FontAttributes.Bold;
			noDiscountLinkSpan.FontFamily = GetResource<string> ("FontHelveticaBold");
			// The link word is a literal, unlike the preceding span, which comes from Translate.
			noDiscountLinkSpan.Text = "tutaj";
			noDiscountLinkSpan.SetDynamicResource (Span.TextColorProperty, "ColorThemeOrange");
			noDiscountLinkSpan.FontSize = GetResource<double> ("FontSize12");
			noDiscountText.Spans.Add (noDiscountLinkSpan);
			noDiscountLabel.FormattedText = noDiscountText;
			contentStack.Children.Add (noDiscountLabel);

			// Buttons
			var buttonsStack = new StackLayout ();
			buttonsStack.Spacing = 16d;
			buttonsStack.Margin = new Thickness (16d, 24d, 16d, 0d);

			var nextButton = new MOButton ();
			nextButton.SetBinding (MOButton.TextProperty, "ButtonText");
			nextButton.Style = GetResource<Style> ("AccentStyle");
			nextButton.Margin = new Thickness (0d);
			nextButton.SetBinding (MOButton.CommandProperty, "NextPageCommand");
			buttonsStack.Children.Add (nextButton);

			var contactButton = new MOButton ();
			contactButton.Text = Translate (Str.PAGE_ONECLICKOFFER_BUTTON_CONTACT);
			contactButton.Style = GetResource<Style> ("OutlineStyle");
			contactButton.Margin = new Thickness (0d);
			contactButton.SetBinding (MOButton.CommandProperty, "ContactCommand");
			buttonsStack.Children.Add (contactButton);

			var openLinkButton = new MOButton ();
			openLinkButton.SetBinding (MOButton.TextProperty, "ButtonOpenLinkText");
			openLinkButton.Style = GetResource<Style> ("OutlineStyle");
			openLinkButton.Margin = new Thickness (0d);
			openLinkButton.SetBinding (MOButton.CommandProperty, "OpenLinkCommand");
			// ButtonOpenLinkText supplies both the caption and, through the converter, the
			// visibility, so the button shows and hides with its text.
			openLinkButton.SetBinding (VisualElement.IsVisibleProperty, new Binding ("ButtonOpenLinkText", converter: GetResource<IValueConverter> ("IsEmptyToVisibilityConverter")));
			buttonsStack.Children.Add (openLinkButton);
			contentStack.Children.Add (buttonsStack);

			// Hints
			contentStack.Children.Add (CreateHintLabel (Str.PAGE_ONECLICKOFFER_WITHDRAWAL_TEXT));
			contentStack.Children.Add (CreateHintLabel (Str.PAGE_ONECLICKOFFER_HINT));

			var secondHintLabel = CreateHintLabel (Str.PAGE_ONECLICKOFFER_HINT_SECOND);
			secondHintLabel.SetBinding (VisualElement.IsVisibleProperty, "IsThirdHintVisible");
			contentStack.Children.Add (secondHintLabel);

			var thirdHintLabel = CreateHintLabel (Str.PAGE_ONECLICKOFFER_HINT_THIRD);
			thirdHintLabel.SetBinding (VisualElement.IsVisibleProperty, "IsFourthHintVisible");
			contentStack.Children.Add (thirdHintLabel);

			var fourthHintLabel = CreateHintLabel (Str.PAGE_ONECLICKOFFER_HINT_FOURTH);
			fourthHintLabel.SetBinding (VisualElement.IsVisibleProperty, "IsFifthHintVisible");
			contentStack.Children.Add (fourthHintLabel);

			// Link rows
			var contractsPricesGrid = CreateLinkRow (Str.PAGE_ONECLICKOFFER_CONTRACTS_PRICES, "ContractsPricesCommand", new Thickness (0d, 24d, 0d, 0d));
			contractsPricesGrid.HeightRequest = 56d;
			contentStack.Children.Add (contractsPricesGrid);

			var shoppingConditionsGrid = CreateLinkRow (Str.PAGE_ONECLICKOFFER_GENERAL_SHOPPING_CONDITIONS_TEXT, "GeneralShoppingConditionsCommand", new Thickness (0d, 6d, 0d, 0d));
			shoppingConditionsGrid.HeightRequest = 56d;
			contentStack.Children.Add (shoppingConditionsGrid);

			var internetFaqGrid = CreateLinkRow (Str.PAGE_ONECLICKOFFER_HOME_INTERNET_SPEED_FAQ, "HomeInternetSpeedFaqCommand", new Thickness (0d, 6d, 0d, 0d));
			// Unlike the two rows above, which have a fixed 56 height, this row only sets a
			// minimum, so its height may grow beyond 56.
			internetFaqGrid.MinimumHeightRequest = 56d;
			internetFaqGrid.SetBinding (VisualElement.IsVisibleProperty, "IsInternetFaqButtonVisible");
			contentStack.Children.Add (internetFaqGrid);

			scrollView.Content = contentStack;
			rootGrid.Children.Add (scrollView);

			// Error view
			var errorStack = new StackLayout ();
			errorStack.VerticalOptions = LayoutOptions.Center;
			errorStack.SetBinding (VisualElement.IsVisibleProperty, "IsErrorVisible");
			errorStack.Spacing = 20d;

			var errorImage = new ThemedImage ();
			errorImage.HeightRequest = 112d;
			errorImage.WidthRequest = 126d;
			errorImage.SetValue (ThemedImage.ThemedSourceProperty, "big_error_icon");
			errorImage.SetValue (ThemedImage.IsThemedProperty, true);
			errorStack.Children.Add (errorImage);

			var errorLabel = new Label ();
			errorLabel.LineBreakMode = LineBreakMode.WordWrap;
			errorLabel.FontSize = GetResource<double> ("FontSize18");
			errorLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemePrimary");
			errorLabel.HorizontalTextAlignment = TextAlignment.Center;
			errorLabel.Text = Translate (Str.PAGE_ONECLICKOFFER_ERROR);
			errorLabel.Margin = new Thickness (20d, 0d, 20d, 0d);
			errorStack.Children.Add (errorLabel);

			var retryButton = new MOButton ();
			retryButton.Style = GetResource<Style> ("AccentStyle");
			retryButton.Margin = new Thickness (20d, 0d, 20d, 0d);
			retryButton.Text = Translate (Str.Refresh);
			retryButton.SetBinding (MOButton.CommandProperty, "RetryCommand");
			errorStack.Children.Add (retryButton);

			var errorContactButton = new MOButton ();
			errorContactButton.Style = GetResource<Style> ("OutlineStyle");
			errorContactButton.Text = Translate (Str.PAGE_ONECLICKOFFER_BUTTON_CONTACT);
			errorContactButton.Margin = new Thickness (20d, 0d, 20d, 0d);
			errorContactButton.SetBinding (MOButton.CommandProperty, "ContactCommand");
			errorStack.Children.Add (errorContactButton);

			// Added after the scroll view in the same grid cell, so the error view draws on top
			// when both would be visible.
			rootGrid.Children.Add (errorStack);

			Content = rootGrid;
		}

		/// <summary>
		/// Text is translated once here and not bound, so it stays fixed after build. Only the text
		/// colour follows theme changes through the dynamic resource.
		/// </summary>
		Label CreateHintLabel (Str textKey)
		{
			var label = new Label ();
			label.Margin = new Thickness (16d, 16d, 16d, 0d);
			label.Text = Translate (textKey);
			label.LineBreakMode = LineBreakMode.WordWrap;
			label.FontSize = GetResource<double> ("FontSize12");
			label.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
			return label;
		}

		/// <summary>
		/// The tap recognizer covers the whole grid, background included. Its command path is
		/// resolved against the BindingContext the grid inherits from the page. The first column
		/// uses the default star width for the label, and the auto column 1 holds the chevron. For
		/// example, "ContractsPricesCommand" binds the row to that command on the view-model.
		/// </summary>
		Grid CreateLinkRow (Str textKey, string commandPath, Thickness margin)
		{
			var grid = new Grid ();
			grid.Margin = margin;
			grid.SetDynamicResource (VisualElement.BackgroundColorProperty, "ColorThemeBox");
			grid.ColumnDefinitions.Add (new ColumnDefinition ());
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var tap = new TapGestureRecognizer ();
			tap.SetBinding (TapGestureRecognizer.CommandProperty, commandPath);
			grid.GestureRecognizers.Add (tap);

			var label = new Label ();
			label.Text = Translate (textKey);
			label.Style = GetResource<Style> ("LabelBoldStyle");
			label.FontSize = GetResource<double> ("FontSize16");
			label.VerticalOptions = LayoutOptions.Center;
			label.Margin = new Thickness (16d, 0d, 16d, 0d);
			grid.Children.Add (label);

			var chevron = new ThemedImage ();
			Grid.SetColumn (chevron, 1);
			chevron.SetValue (ThemedImage.ThemedSourceProperty, "chevron");
			chevron.SetValue (ThemedImage.IsThemedProperty, true);
			chevron.HeightRequest = 30d;
			chevron.VerticalOptions = LayoutOptions.Center;
			chevron.Margin = new Thickness (0d, 0d, 16d, 0d);
			grid.Children.Add (chevron);

			return grid;
		}

		/// <summary>
		/// Checks the page dictionary first, then the application dictionary, and throws
		/// ArgumentException naming the key if neither has it. The cast is unchecked, so a stored
		/// value of another type throws InvalidCastException. For example,
		/// GetResource&lt;double&gt;("FontSize12") is not among the three page templates and is
		/// read from application resources, and it must be stored there as a double.
		/// </summary>
		T GetResource<T> (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return (T)value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return (T)value;
			throw new ArgumentException ("Resource not found: " + key);
		}

		/// <summary>
		/// Calls the markup extension directly with a null service provider and casts its result to
		/// string, so localization happens at build time rather than through a binding.
		/// </summary>
		static string Translate (Str text)
		{
			return (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue (null);
		}
	}
}
