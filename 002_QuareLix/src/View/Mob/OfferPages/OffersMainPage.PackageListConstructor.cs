/*
 * Builds the item template for the offer package list in code, right after the page's XAML loads.
 * Each item is a rounded card: a banner with a status icon laid over it, then a bold title and an
 * HTML description. The whole card runs the item's tap command. Most bindings resolve against each
 * item's binding context, but the banner and layout widths bind to the page's RootElement so every
 * card shares one page-level width.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.View.MOTemplates;
using FFImageLoading.Forms;
using QuareLix.Controls;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffersMainPage : MOMainPage
    {
        public OffersMainPage()
		{
            // Must run first so the XAML-named OneClickOffersPackageListView and RootElement exist
            // before the template below refers to them.
            InitializeComponent();

            // The factory runs for each item view the list creates, so every card gets its own
            // controls rather than sharing instances.
            OneClickOffersPackageListView.DataTemplate = new DataTemplate(() =>
            {
                var _imgStatus = new ThemedImage()
                {
                    IsThemed = false,
                    WidthRequest = 28,
                    HeightRequest = 28,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.End,
                };
                // The icon is aligned top-right (End/Start) so it sits in the banner's corner.
                _imgStatus.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");

                var _titleLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["OfferHeaderLabelBoldStyle"],
                    Margin = new Thickness(10, 18, 10, 0),
                };

                _titleLabel.SetBinding(Label.TextProperty, "Title");

                var _descLabel = new RichHtmlLabel
                {
                    Margin = new Thickness(10, 8, 10, 10),
                };
                _descLabel.SetBinding(Label.TextProperty, "Desc");

                var _stackOfferDesc = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,

                    Children =
                    {
                        _titleLabel,
                        _descLabel,
                    },
                };

                var _bannerImage = new CachedImage
                {
                    DownsampleToViewSize = false,
                    LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
                    ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
                };
                // The raw ImageSource value passes through an application-level converter, so that
                // resource key must exist when the template runs.
                _bannerImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource", converter: (IValueConverter)Application.Current.Resources["XamStringToBitmapConverter"]));
                // Source is RootElement, not the item, so every banner takes the page-wide
                // OfferItemWidth.
                _bannerImage.SetBinding(VisualElement.WidthRequestProperty, new Binding("OfferItemWidth", source: RootElement));

                var _mainLayout = new StackLayout
                {
                    Children =
                    {
                        new Grid
                        {
                            // Banner and icon get no row or column, so both fall into cell 0,0 and
                            // overlap.
                            RowSpacing = 0,
                            Children =
                            {
                                _bannerImage,
                                _imgStatus,
                            }
                        },
                        _stackOfferDesc,
                    }
                };
                _mainLayout.SetBinding(VisualElement.WidthRequestProperty, new Binding("OfferItemWidth", source: RootElement));

                var _imageLayout = new Frame
                {
                    Padding = 0,
                    HasShadow = false,
                    IsClippedToBounds = true,
                    CornerRadius = 5,
                    Margin = new Thickness(5, 5, 5, 5),
                    Content = _mainLayout,
                };

                // Dynamic resource, so the card background follows later changes to ColorThemeBox.
                _imageLayout.SetDynamicResource(BackgroundColorProperty, "ColorThemeBox");

                var _tapRecognizer = new TapGestureRecognizer();
                // No CommandParameter is set, so the bound TapCommand must already know which item
                // it belongs to.
                _tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                _imageLayout.GestureRecognizers.Add(_tapRecognizer);

                // Because IsClippedToBounds is set, the frame trims the banner to its 5-unit
                // rounded corners.
                return _imageLayout;
            });
		}
    }
}
