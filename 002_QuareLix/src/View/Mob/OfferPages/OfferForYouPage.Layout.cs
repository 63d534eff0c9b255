/*
 * Builds the offer page's whole view tree in code, binding each element to properties of the
 * page's binding context.
 */
using System;
using FFImageLoading.Forms;
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferForYouPage : BaseContentPage
    {
        private Grid vGridWithSpecialValues;
        private StackLayout vTerminalStackLayout, vMonthlyPaymentStackLayout, vLoyaltyStackLayout;

        /// <summary>
        /// Assigns the stored grid and stack-layout fields, so they stay null until this runs.
        /// </summary>
        private void InitializeComponent()
        {
            var appResources = Application.Current.Resources;
            Func<Str, string> translate = text => (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue(null);
            Func<Binding> separatorHeightBinding = () => new Binding(".",
                converter: (IValueConverter)appResources["PxToScaledSizeConverter"],
                source: appResources["BoxViewHeight"]);
            var visibilityConverter = (IValueConverter)appResources["UIContentVisibilityConverter"];
            var fontSize14 = (double)appResources["FontSize14"];

            var resources = new ResourceDictionary();
            var offerCarouselItemTemplate = new DataTemplate(CreateOfferBannerView);
            resources.Add("OfferCarouselItemTemplate", offerCarouselItemTemplate);
            Resources = resources;

            var scrollView = new ScrollView { IsClippedToBounds = true };

            var pageStackLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            pageStackLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

            var contentStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var offerStackLayout = new StackLayout { VerticalOptions = LayoutOptions.Start };
            offerStackLayout.PropertyChanged += VMOCarousel_PropertyChanged;
            offerStackLayout.HorizontalOptions = LayoutOptions.FillAndExpand;

            // Banner
            var bannerImage = new CachedImage
            {
                VerticalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                DownsampleToViewSize = true,
                LoadingPlaceholder = "banner_zaslepka_ODE_dark",
                ErrorPlaceholder = "banner_zaslepka_ODE_dark"
            };
            bannerImage.SizeChanged += LImage_SizeChanged;
            bannerImage.SetBinding(CachedImage.SourceProperty, "Image");

            var bannerStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                Children = { bannerImage }
            };
            AbsoluteLayout.SetLayoutBounds(bannerStackLayout, new Rectangle(0d, 0d, 1d, 1d));
            AbsoluteLayout.SetLayoutFlags(bannerStackLayout, AbsoluteLayoutFlags.All);

            var superOfferImage = new ThemedImage();
            superOfferImage.SetValue(ThemedImage.IsThemedProperty, false);
            superOfferImage.SetValue(ThemedImage.ThemedSourceProperty, "super_oferta");
            superOfferImage.IsVisible = true;
            AbsoluteLayout.SetLayoutBounds(superOfferImage, new Rectangle(1d, 0d, 48d, 48d));
            AbsoluteLayout.SetLayoutFlags(superOfferImage, AbsoluteLayoutFlags.PositionProportional);

            var bannerLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                Children = { bannerStackLayout, superOfferImage }
            };
            offerStackLayout.Children.Add(bannerLayout);

            // Title
            var titleLabel = new Label
            {
                Style = (Style)appResources["OfferHeaderLabelBoldStyle"],
                Margin = new Thickness(20d, 18d, 20d, 18d)
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            var titleGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Children = { titleLabel }
            };
            offerStackLayout.Children.Add(titleGrid);

            var titleSeparator = new BoxView { Margin = new Thickness(16d, 0d, 16d, 0d) };
            titleSeparator.SetBinding(VisualElement.HeightRequestProperty, separatorHeightBinding());
            titleSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            offerStackLayout.Children.Add(titleSeparator);

            // Phone
            var phoneStackLayout = new StackLayout();
            phoneStackLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowPhone");

            var phoneImage = new CachedImage
            {
                Margin = new Thickness(16d, 16d, 0d, 16d),
                HeightRequest = 166d,
                Aspect = Aspect.AspectFill
            };
            phoneImage.SetBinding(CachedImage.SourceProperty, "PhoneImageUrl");
            Grid.SetColumn(phoneImage, 0);

            var phoneNameLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)appResources["OfferHeaderLabelBoldStyle"],
                XAlign = TextAlignment.Center,
                Margin = new Thickness(20d, 18d, 20d, 18d)
            };
            phoneNameLabel.SetBinding(Label.TextProperty, "PhoneName");
            Grid.SetColumn(phoneNameLabel, 1);

            var phoneGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(83d) },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Children = { phoneImage, phoneNameLabel }
            };
            phoneStackLayout.Children.Add(phoneGrid);

            var phoneSeparator = new BoxView { Margin = new Thickness(16d, 0d, 16d, 0d) };
            phoneSeparator.SetBinding(VisualElement.HeightRequestProperty, separatorHeightBinding());
            phoneSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            phoneStackLayout.Children.Add(phoneSeparator);
            offerStackLayout.Children.Add(phoneStackLayout);

            // Special values
            var specialValuesGrid = new Grid
            {
                Margin = new Thickness(0d, 18d, 0d, 18d),
                HorizontalOptions = LayoutOptions.Center
            };
            specialValuesGrid.SetBinding(VisualElement.IsVisibleProperty, "bHasSpecialValues");
            vGridWithSpecialValues = specialValuesGrid;

            var terminalStackLayout = new StackLayout();
            terminalStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("bTerminalPrice", converter: visibilityConverter));
            vTerminalStackLayout = terminalStackLayout;
            var terminalCaptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = fontSize14,
                Text = translate(Str.vOfferDynamicBannerTerminalPrice),
                HorizontalTextAlignment = TextAlignment.Center
            };
            var terminalValueLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)appResources["LabelBoldStyle"],
                FontSize = fontSize14,
                HorizontalTextAlignment = TextAlignment.Center
            };
            terminalValueLabel.SetBinding(Label.TextProperty, "bTerminalPrice");
            terminalStackLayout.Children.Add(terminalCaptionLabel);
            terminalStackLayout.Children.Add(terminalValueLabel);
            specialValuesGrid.Children.Add(terminalStackLayout);

            var monthlyPaymentStackLayout = new StackLayout();
            monthlyPaymentStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("bMonthlyPayment", converter: visibilityConverter));
            vMonthlyPaymentStackLayout = monthlyPaymentStackLayout;
            var monthlyPaymentCaptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = fontSize14,
                Text = translate(Str.vOfferDynamicBannerMonthlyPayment),
                HorizontalTextAlignment = TextAlignment.Center
            };
            var monthlyPaymentValueLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)appResources["LabelBoldStyle"],
                FontSize = fontSize14,
                HorizontalTextAlignment = TextAlignment.Center
            };
            monthlyPaymentValueLabel.SetBinding(Label.TextProperty, "bMonthlyPayment");
            monthlyPaymentStackLayout.Children.Add(monthlyPaymentCaptionLabel);
            monthlyPaymentStackLayout.Children.Add(monthlyPaymentValueLabel);
            specialValuesGrid.Children.Add(monthlyPaymentStackLayout);

            var loyaltyStackLayout = new StackLayout();
            loyaltyStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("bLoyalty", converter: visibilityConverter));
            vLoyaltyStackLayout = loyaltyStackLayout;
            var loyaltyCaptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = fontSize14,
                Text = translate(Str.vOfferDynamicBannerLoyalty),
                HorizontalTextAlignment = TextAlignment.Center
            };
            var loyaltyValueLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)appResources["LabelBoldStyle"],
                FontSize = fontSize14,
                HorizontalTextAlignment = TextAlignment.Center
            };
            loyaltyValueLabel.SetBinding(Label.TextProperty, "bLoyalty");
            loyaltyStackLayout.Children.Add(loyaltyCaptionLabel);
            loyaltyStackLayout.Children.Add(loyaltyValueLabel);
            specialValuesGrid.Children.Add(loyaltyStackLayout);
            offerStackLayout.Children.Add(specialValuesGrid);

            var specialValuesSeparator = new BoxView { Margin = new Thickness(16d, 0d, 16d, 0d) };
            specialValuesSeparator.SetBinding(VisualElement.HeightRequestProperty, separatorHeightBinding());
            specialValuesSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            specialValuesSeparator.SetBinding(VisualElement.IsVisibleProperty, "bHasSpecialValues");
            offerStackLayout.Children.Add(specialValuesSeparator);

            // Description
            var descriptionLabel = new RichHtmlLabel { Margin = new Thickness(20d, 18d, 20d, 18d) };
            descriptionLabel.SetBinding(Label.TextProperty, "Desc");
            var descriptionGrid = new Grid { Children = { descriptionLabel } };
            offerStackLayout.Children.Add(descriptionGrid);
            contentStackLayout.Children.Add(offerStackLayout);

            // Tariff parameters
            var parametersStackLayout = new StackLayout { Margin = new Thickness(20d, 0d, 20d, 18d) };
            parametersStackLayout.SetBinding(VisualElement.IsVisibleProperty, "bIsParameterVisible");

            var parametersSeparator = new BoxView { Margin = new Thickness(0d, 0d, 0d, 18d) };
            parametersSeparator.SetBinding(VisualElement.HeightRequestProperty, separatorHeightBinding());
            parametersSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            parametersStackLayout.Children.Add(parametersSeparator);

            var tariffLabel = new Label
            {
                Text = translate(Str.vOfferDynamicBannerDetailTariff),
                Style = (Style)appResources["OfferHeaderLabelBoldStyle"],
                Margin = new Thickness(0d, 0d, 0d, 0d)
            };
            parametersStackLayout.Children.Add(tariffLabel);

            var parametersRepeater = new RepeaterView
            {
                Spacing = 0d,
                Margin = new Thickness(0d, 0d, 0d, 0d)
            };
            parametersRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "bParameterItems");
            var parameterItemTemplate = new DataTemplate(CreateSpecialValueView);
            parametersRepeater.SetValue(RepeaterView.ItemTemplateProperty, parameterItemTemplate);
            parametersStackLayout.Children.Add(parametersRepeater);
            contentStackLayout.Children.Add(parametersStackLayout);

            var buttonsSeparator = new BoxView { Margin = new Thickness(20d, 0d, 20d, 0d) };
            buttonsSeparator.SetBinding(VisualElement.HeightRequestProperty, separatorHeightBinding());
            buttonsSeparator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            contentStackLayout.Children.Add(buttonsSeparator);

            // Actions
            var callButton = new MOButton
            {
                Text = translate(Str.vOfferDynamicBannerCall),
                Style = (Style)appResources["AccentStyle"]
            };
            callButton.SetBinding(MOButton.CommandProperty, "bCallCommand");
            contentStackLayout.Children.Add(callButton);

            var chatButton = new MOButton
            {
                Text = translate(Str.vOfferDynamicBannerDetailChat),
                Style = (Style)appResources["AccentStyle"]
            };
            chatButton.SetBinding(MOButton.CommandProperty, "bChatCommand");
            contentStackLayout.Children.Add(chatButton);

            pageStackLayout.Children.Add(contentStackLayout);
            scrollView.Content = pageStackLayout;
            Content = scrollView;
        }
    }
}
