/*
 * Builds in code the item template for the offers list. Each item becomes a rounded, clipped frame
 * holding a two-column grid: a cached banner image in a fixed 160-unit column, and a star column
 * with a status icon and two labels. Tapping an item runs a command from the root element's
 * binding context and passes it the item. Style values come from GetStaticResource, which checks
 * the page's resources before the application's.
 */
using QuareLix.Controls;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffersMainPage : MOMainPage
    {
        public OffersMainPage()
        {
            InitializeComponent();

            // The factory runs for each cell the list creates, so every cell gets its own frame,
            // gesture and bindings, resolved against that cell's item.
            var loadDataTemplate = new DataTemplate(() =>
            {
                var frame = new Frame();
                frame.HasShadow = false;
                frame.Padding = new Thickness(0);
                frame.CornerRadius = 5;
                frame.Margin = new Thickness(5);

                frame.SetDynamicResource(BackgroundColorProperty, "ColorThemeBox");
                frame.IsClippedToBounds = true;

                var tapGestureRecognizer = new TapGestureRecognizer();
                // The command path starts at RootElement because the cell's own context is the
                // item; the "." binding passes the whole item as the parameter.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToOneClickOfferTariffCommand", source: RootElement));
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                
                frame.GestureRecognizers.Add(tapGestureRecognizer);


                var grid = new Grid();
                grid.RowSpacing = 0;
                // "160" parses to an absolute width matching the image's WidthRequest, and "*"
                // gives the second column the remaining width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("160") });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*") });

                var cachedImage = new FFImageLoading.Forms.CachedImage
                {
                    DownsampleToViewSize = true,
                    LoadingPlaceholder = (ImageSource)(new FFImageLoading.Forms.ImageSourceConverter()).ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
                    ErrorPlaceholder = (ImageSource)(new FFImageLoading.Forms.ImageSourceConverter()).ConvertFromInvariantString("banner_zaslepka_ODE_dark"),
                    WidthRequest = 160
                };
                // If the converter key is not found, the cast yields null and the binding applies
                // no conversion.
                cachedImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("ImageSource", converter: GetStaticResource("XamStringToBitmapConverter") as IValueConverter));
                grid.Children.Add(cachedImage);

                var contentGrid = new Grid();

                var image = new ThemedImage();
                image.IsThemed = false;
                image.SetBinding(ThemedImage.ThemedSourceProperty, new Binding("OfferStatusImageSource"));
                image.IsVisible = true;
                image.WidthRequest = 30;
                image.HeightRequest = 30;
                // The icon and leftStack share contentGrid's single cell. The icon sits top-right,
                // and the stack's right margin of 30 equals the icon width, so text does not run
                // under it.
                image.VerticalOptions = LayoutOptions.Start;
                image.HorizontalOptions = LayoutOptions.End;
                contentGrid.Children.Add(image);

                var leftStack = new StackLayout();
                leftStack.VerticalOptions = LayoutOptions.Center;
                leftStack.Margin = new Thickness(10, 0, 30, 0);

                var titleLabel = new ExpandableLabel
                {
                    FontSize = GetStaticResource("FontSize14") as double? ?? 0,
                    FontFamily = GetStaticResource("FontHelveticaBold") as string,
                    TextColor = (Color)(GetStaticResource("ColorThemePrimary") as Color?),
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(0, 0, 0, 3),
                    LinesCount= 2
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                leftStack.Children.Add(titleLabel);

                var descLabel = new ExpandableLabel
                {
                    FontSize = GetStaticResource("FontSize12") as double? ?? 0,
                    TextColor = (Color)(GetStaticResource("ColorThemeOrange") as Color?),
                    Margin = new Thickness(0, 0, 0, 3),
                    LinesCount = 2
                };
                descLabel.SetBinding(Label.TextProperty, new Binding("Desc"));
                leftStack.Children.Add(descLabel);

                contentGrid.Children.Add(leftStack);

                // This puts contentGrid in column 1, row 0; cachedImage was added without a
                // position and so sits in column 0.
                grid.Children.Add(contentGrid, 1, 0);
                frame.Content = grid;
                return frame;
            });

            // The template is assigned after InitializeComponent, which runs first so the named
            // list exists.
            OffersListView.ItemTemplate = loadDataTemplate;
        }

        /// <summary>
        /// Looks up the key in the page's resources, then in the application's, returning the first
        /// match or null when neither has it.
        /// </summary>
        private object GetStaticResource(string key)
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
