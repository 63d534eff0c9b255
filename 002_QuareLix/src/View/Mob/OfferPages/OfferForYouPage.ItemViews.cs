/*
 * Builds the item views for the offer page in code: a banner cell and a title/value cell. Each
 * returned ContentView holds only bindings, so it shows data once a BindingContext is set. Styles
 * and font sizes are looked up by key through FindStaticResource, which searches the page's
 * resources before the application's.
 */
namespace QuareLix.View.Mob.OfferPages
{
    using FFImageLoading.Forms;
    using QuareLix.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class OfferForYouPage : BaseContentPage
    {
        /// <summary>
        /// Returns a 300-wide banner whose image comes from the bound item; loading and error
        /// states show the same placeholder file.
        /// </summary>
        private ContentView CreateOfferBannerView()
        {
            var bannerImage = new CachedImage
            {
                DownsampleToViewSize = true,
                VerticalOptions = LayoutOptions.Start,
                LoadingPlaceholder = ImageSource.FromFile("banner_zaslepka_ODE_dark"),
                ErrorPlaceholder = ImageSource.FromFile("banner_zaslepka_ODE_dark"),
                WidthRequest = 300d
            };
            // The "." path binds the whole BindingContext, so each item must itself be usable as
            // an image source.
            bannerImage.SetBinding(CachedImage.SourceProperty, new Binding("."));

            var superOfferImage = new ThemedImage
            {
                WidthRequest = 28d,
                HeightRequest = 28d,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
            superOfferImage.SetValue(ThemedImage.IsThemedProperty, false);
            superOfferImage.SetValue(ThemedImage.ThemedSourceProperty, "super_oferta");

            var bannerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                RowSpacing = 0d,
                WidthRequest = 300d
            };
            // Neither child gets a row or column, so both share cell 0,0 and the Start/End icon
            // overlays the banner's top-right corner.
            bannerGrid.Children.Add(bannerImage);
            bannerGrid.Children.Add(superOfferImage);

            var bannerStack = new StackLayout { WidthRequest = 300d };
            bannerStack.Children.Add(bannerGrid);

            var rootGrid = new Grid();
            rootGrid.Children.Add(bannerStack);

            return new ContentView
            {
                StyleId = "mContentView",
                Padding = new Thickness(0d),
                Content = rootGrid
            };
        }

        /// <summary>
        /// Returns a title label over a value label, bound to the item's Title and Value, with a
        /// 13-unit top margin.
        /// </summary>
        private ContentView CreateSpecialValueView()
        {
            var titleLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)FindStaticResource("OfferLabelNormalStyle")
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));

            var valueLabel = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)FindStaticResource("LabelBoldStyle"),
                FontSize = (double)FindStaticResource("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));

            var valueStack = new StackLayout { Margin = new Thickness(0d, 13d, 0d, 0d) };
            valueStack.Children.Add(titleLabel);
            valueStack.Children.Add(valueLabel);

            return new ContentView { Content = valueStack };
        }

        /// <summary>
        /// Page-level entries win over same-named application entries; null comes back when neither
        /// dictionary holds the key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
