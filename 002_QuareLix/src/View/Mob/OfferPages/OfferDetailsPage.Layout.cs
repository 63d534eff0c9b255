/*
 * Builds the offer details page in code: a scroll view holding an error tile, a banner with status
 * icon and retention overlay, action icons, offer text, repeated detail, voucher and link rows,
 * and voucher, recommendation and contact sections. Almost every element binds by property name to
 * the page's binding context, so text, commands and visibility follow the view model. Styles,
 * colours and converters come through GetResource.
 */
using System;
using Plugin.Settings;
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Model;
using QuareLix.ViewModel;
using FFImageLoading.Forms;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferDetailsPage : BaseContentPage
    {
        private void InitializeComponent()
        {
            var rootLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            rootLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

            var tileError = new TileError
            {
                Margin = new Thickness(0, 0, 0, 13),
                VerticalOptions = LayoutOptions.Start
            };
            tileError.SetBinding(TileError.DataProperty, "ErrorData");
            tileError.SetBinding(VisualElement.IsVisibleProperty, "ErrorVisibility");
            rootLayout.Children.Add(tileError);

            var contentLayout = new StackLayout { VerticalOptions = LayoutOptions.Start };
            contentLayout.SetBinding(VisualElement.IsVisibleProperty, "IsContentVisible");

            var carouselLayout = new StackLayout { VerticalOptions = LayoutOptions.Start };
            carouselLayout.PropertyChanged += VMOCarousel_PropertyChanged;

            var bannerLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.Transparent
            };

            var imageContainer = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };
            AbsoluteLayout.SetLayoutBounds(imageContainer, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(imageContainer, AbsoluteLayoutFlags.All);

            var bannerImage = new CachedImage
            {
                VerticalOptions = LayoutOptions.Start,
                LoadingPlaceholder = "banner_zaslepka_ODE_dark",
                ErrorPlaceholder = "banner_zaslepka_ODE_dark"
            };
            bannerImage.SetBinding(CachedImage.SourceProperty, "Image");
            bannerImage.SizeChanged += LImage_SizeChanged;
            imageContainer.Children.Add(bannerImage);
            bannerLayout.Children.Add(imageContainer);

            var statusImage = new ThemedImage { IsVisible = true };
            statusImage.SetValue(ThemedImage.IsThemedProperty, false);
            statusImage.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");
            AbsoluteLayout.SetLayoutBounds(statusImage, new Rectangle(1, 0, 48, 48));
            AbsoluteLayout.SetLayoutFlags(statusImage, AbsoluteLayoutFlags.PositionProportional);
            bannerLayout.Children.Add(statusImage);

            var retentionGrid = new Grid
            {
                BackgroundColor = Color.Black,
                Opacity = 0.7
            };
            AbsoluteLayout.SetLayoutBounds(retentionGrid, new Rectangle(0, 1, 1, 0.3));
            AbsoluteLayout.SetLayoutFlags(retentionGrid, AbsoluteLayoutFlags.All);
            retentionGrid.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("RetentionOfferText", converter: (IValueConverter)GetResource("UIContentVisibilityConverter")));

            var retentionLabel = new Label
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

            var actionsGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 48,
                Padding = new Thickness(16, 0, 16, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            actionsGrid.Children.Add(CreateActionIcon("share", null, "ShareCommand", 1, LayoutOptions.Start, new Thickness(0, 9, 0, 9)));
            actionsGrid.Children.Add(CreateActionIcon("favourite", "IsUnSaved", "SaveCommand", 2, LayoutOptions.End, new Thickness(0, 9, 50, 9)));
            actionsGrid.Children.Add(CreateActionIcon("favourite_saved", "IsSaved", "SaveCommand", 2, LayoutOptions.End, new Thickness(0, 9, 50, 9)));
            actionsGrid.Children.Add(CreateActionIcon("calendar", "IsNotInCalendar", "CalendarCommand", 2, LayoutOptions.End, new Thickness(0, 9, 0, 9)));
            actionsGrid.Children.Add(CreateActionIcon("calendar_trash", "IsInCalendar", "CalendarCommand", 2, LayoutOptions.End, new Thickness(0, 9, 0, 9)));
            carouselLayout.Children.Add(actionsGrid);

            carouselLayout.Children.Add(CreateSeparator(new Thickness(16, 0, 16, 0)));

            var titleGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            var titleLabel = new Label
            {
                Style = (Style)GetResource("OfferHeaderLabelBoldStyle"),
                Margin = new Thickness(20, 18, 20, 0)
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleGrid.Children.Add(titleLabel);
            carouselLayout.Children.Add(titleGrid);

            var descriptionLabel = new RichHtmlLabel { Margin = new Thickness(20, 8, 20, 8) };
            descriptionLabel.SetBinding(Label.TextProperty, "Desc");
            carouselLayout.Children.Add(descriptionLabel);

            var dateLabel = new Label
            {
                Margin = new Thickness(20, 0, 20, 23),
                TextColor = (Color)GetResource("ColorThemeSecondary"),
                FontSize = (double)GetResource("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            dateLabel.SetBinding(Label.TextProperty, "OfferDateDesc");
            dateLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("OfferDateDesc", converter: (IValueConverter)GetResource("UIContentVisibilityConverter")));
            carouselLayout.Children.Add(dateLabel);

            carouselLayout.Children.Add(CreateSeparator(new Thickness(20, 0, 20, 24)));
            contentLayout.Children.Add(carouselLayout);

            var detailsRepeater = new RepeaterView { Margin = new Thickness(20, 0, 20, 0) };
            detailsRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "DetailsItems");
            detailsRepeater.SetValue(StackLayout.SpacingProperty, 0d);
            detailsRepeater.SetValue(RepeaterView.ItemTemplateProperty, CreateSectionTemplate());
            contentLayout.Children.Add(detailsRepeater);

            var voucherLayout = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
            voucherLayout.SetBinding(VisualElement.IsVisibleProperty, "IsVoucher");

            voucherLayout.Children.Add(new Label
            {
                Style = (Style)GetResource("OfferHeaderLabelBoldStyle"),
                Text = Translate(Str.vODPRabatCodeTitleText)
            });
            voucherLayout.Children.Add(new Label
            {
                Text = Translate(Str.vODPRabatCodeDescText),
                Margin = new Thickness(0, 8, 0, 0),
                Style = (Style)GetResource("OfferLabelNormalStyle")
            });

            var generateVoucherButton = new MOButton
            {
                Style = (Style)GetResource("AccentStyle"),
                Text = Translate(Str.vODPGenerateVoucherText),
                Margin = new Thickness(0, 10, 0, 24)
            };
            generateVoucherButton.SetBinding(MOButton.CommandProperty, "GenerateVoucherCommand");
            voucherLayout.Children.Add(generateVoucherButton);
            voucherLayout.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 24)));
            contentLayout.Children.Add(voucherLayout);

            var voucherRepeater = new RepeaterView();
            voucherRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "VoucherItems");
            voucherRepeater.SetValue(StackLayout.SpacingProperty, 0d);
            voucherRepeater.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(LoadVouchersTemplate));
            contentLayout.Children.Add(voucherRepeater);

            var recommendedLayout = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
            recommendedLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRecommended");

            var shareVoucherButton = new MOButton
            {
                Style = (Style)GetResource("AccentStyle"),
                Text = Translate(Str.PAGE_OFFERDETAILS_SHAREVOUCHER_BUTTON),
                Margin = new Thickness(20, 0, 20, 13)
            };
            shareVoucherButton.SetBinding(MOButton.CommandProperty, "ShareVoucherCommand");
            recommendedLayout.Children.Add(shareVoucherButton);
            recommendedLayout.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 24)));
            contentLayout.Children.Add(recommendedLayout);

            var contactLayout = new StackLayout { Margin = new Thickness(20, 0, 20, 0) };
            contactLayout.SetBinding(VisualElement.IsVisibleProperty, "IsContactVisible");

            contactLayout.Children.Add(new Label
            {
                Text = Translate(Str.vODPContactText),
                Style = (Style)GetResource("OfferHeaderLabelBoldStyle"),
                Margin = new Thickness(0, 0, 0, 13)
            });

            var phoneLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            phoneLayout.SetBinding(VisualElement.IsVisibleProperty, "IsNumberVisible");
            var phoneTap = new TapGestureRecognizer();
            phoneTap.SetBinding(TapGestureRecognizer.CommandProperty, "CallCommand");
            phoneLayout.GestureRecognizers.Add(phoneTap);
            phoneLayout.Children.Add(CreateContactIcon("ikona_kontakt_sluchawka"));

            var phoneLabel = new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HeightRequest = 24,
                Style = (Style)GetResource("OfferLabelNormalStyle")
            };
            phoneLabel.SetBinding(Label.TextProperty, "Tel");
            phoneLayout.Children.Add(phoneLabel);
            contactLayout.Children.Add(phoneLayout);

            var emailLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            emailLayout.SetBinding(VisualElement.IsVisibleProperty, "IsEmailVisible");
            var emailTap = new TapGestureRecognizer();
            emailTap.SetBinding(TapGestureRecognizer.CommandProperty, "EmailCommand");
            emailLayout.GestureRecognizers.Add(emailTap);
            emailLayout.Children.Add(CreateContactIcon("ikona_kontakt_email"));

            var emailLabel = new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)GetResource("OfferLabelNormalStyle")
            };
            emailLabel.SetBinding(Label.TextProperty, "Email");
            emailLayout.Children.Add(emailLabel);
            contactLayout.Children.Add(emailLayout);

            contactLayout.Children.Add(CreateSeparator(new Thickness(0, 0, 0, 24)));
            contentLayout.Children.Add(contactLayout);

            var linkRepeater = new RepeaterView { Margin = new Thickness(20, 0, 20, 0) };
            linkRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "LinkItems");
            linkRepeater.SetValue(StackLayout.SpacingProperty, 0d);
            linkRepeater.SetValue(RepeaterView.ItemTemplateProperty, CreateLinkButtonTemplate());
            contentLayout.Children.Add(linkRepeater);

            rootLayout.Children.Add(contentLayout);

            rootLayout.Children.Add(new StackLayout
            {
                Margin = new Thickness(8, 0, 8, 8),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 64
            });

            Content = new ScrollView
            {
                IsClippedToBounds = true,
                Content = rootLayout
            };
        }

        private ThemedImage CreateActionIcon(string source, string visibilityPath, string commandPath, int column, LayoutOptions horizontalOptions, Thickness margin)
        {
            var icon = new ThemedImage
            {
                HeightRequest = 24,
                WidthRequest = 24,
                HorizontalOptions = horizontalOptions,
                VerticalOptions = LayoutOptions.Start,
                Margin = margin
            };
            icon.SetValue(ThemedImage.IsThemedProperty, true);
            icon.SetValue(ThemedImage.ThemedSourceProperty, source);
            // A null path leaves the icon visible no matter what the view model says, as for
            // share. Paired icons such as favourite and favourite_saved sit in the same column and
            // are switched by opposite flags.
            if (visibilityPath != null)
            {
                icon.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            }
            Grid.SetColumn(icon, column);

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            icon.GestureRecognizers.Add(tap);
            return icon;
        }

        private ThemedImage CreateContactIcon(string source)
        {
            var icon = new ThemedImage
            {
                Margin = new Thickness(0, 0, 0, 0),
                HeightRequest = 24,
                WidthRequest = 24
            };
            icon.SetValue(ThemedImage.IsThemedProperty, true);
            icon.SetValue(ThemedImage.ThemedSourceProperty, source);
            return icon;
        }

        private BoxView CreateSeparator(Thickness margin)
        {
            var separator = new BoxView { Margin = margin };
            // Path "." binds to the BoxViewHeight resource itself, which the converter scales into
            // the line's height.
            separator.SetBinding(VisualElement.HeightRequestProperty,
                new Binding(".", converter: (IValueConverter)GetResource("PxToScaledSizeConverter"), source: GetResource("BoxViewHeight")));
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            return separator;
        }

        private object GetResource(string key)
        {
            object value;
            // Page resources take precedence over application resources. A key missing from both
            // makes the application dictionary's indexer throw.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private static string Translate(Str key)
        {
            // Reuses the XAML translation markup extension from code, passing no service provider.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
