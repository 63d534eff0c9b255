/*
 * Builds, in code, the visual tree for one list cell that shows an offer: a tappable outer grid
 * wraps a themed box holding a fixed-width banner image beside a text area where a status icon
 * overlays a title label. LoadDataTemplate creates the elements, sets their properties and
 * bindings against the cell's binding context, nests them, and returns a ViewCell. Resources such
 * as the image converter and font size come from FindResource. It searches the elements in
 * parentValues before the application resources, so parentValues must be filled before loading for
 * page-level resources to be found.
 */
using Xamarin.Forms;
using QuareLix.Controls;
using FFImageLoading.Forms;

namespace QuareLix.View.Sys.OffersPages
{
    public partial class MOOffersProspectPage : BaseContentPage
    {
        private sealed partial class OfferCellTemplate
        {
            /// <summary>
            /// Empty by default, in which case FindResource only finds application-level resources.
            /// </summary>
            internal object[] parentValues = new object[0];

            /// <summary>
            /// Returns a new ViewCell on each call; the paths TapCommand, ImageSource,
            /// OfferStatusImageSource and Title resolve against whatever binding context the cell
            /// receives.
            /// </summary>
            internal object LoadDataTemplate()
            {
                TapGestureRecognizer tap = new TapGestureRecognizer();
                ColumnDefinition bannerColumn = new ColumnDefinition();
                ColumnDefinition textColumn = new ColumnDefinition();
                CachedImage bannerImage = new CachedImage();
                ThemedImage statusImage = new ThemedImage();
                Label label = new Label();
                Grid textGrid = new Grid();
                Grid rowGrid = new Grid();
                Grid boxGrid = new Grid();
                Grid tapGrid = new Grid();
                ContentView content = new ContentView();
                ViewCell viewCell = new ViewCell();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                tapGrid.GestureRecognizers.Add(tap);
                // The box is made input transparent so touches on it and its children fall through
                // to tapGrid, which carries the tap recognizer.
                boxGrid.SetValue(VisualElement.InputTransparentProperty, true);
                boxGrid.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(5.0, 5.0, 5.0, 5.0));
                boxGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
                rowGrid.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                rowGrid.SetValue(Grid.RowSpacingProperty, 0.0);
                // The banner column is fixed at 160 to match the image's WidthRequest below, and
                // the text column takes the remaining width.
                bannerColumn.SetValue(ColumnDefinition.WidthProperty, new GridLengthTypeConverter().ConvertFromInvariantString("160"));
                rowGrid.ColumnDefinitions.Add(bannerColumn);
                textColumn.SetValue(ColumnDefinition.WidthProperty, new GridLengthTypeConverter().ConvertFromInvariantString("*"));
                rowGrid.ColumnDefinitions.Add(textColumn);
                bannerImage.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                bannerImage.SetValue(CachedImage.DownsampleToViewSizeProperty, true);
                // If the converter key is not found, FindResource returns null and the binding
                // runs with no converter, passing ImageSource through unchanged.
                bannerImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource", BindingMode.Default, (IValueConverter)FindResource("XamStringToBitmapConverter")));
                // The same placeholder is shown while loading and after a failed load.
                bannerImage.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"));
                bannerImage.SetValue(CachedImage.ErrorPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"));
                bannerImage.SetValue(VisualElement.WidthRequestProperty, 160.0);
                rowGrid.Children.Add(bannerImage);
                // textGrid defines no rows or columns, so the status icon and the label share one
                // cell, with the icon pinned top-right.
                textGrid.SetValue(Grid.ColumnProperty, 1);
                textGrid.SetValue(Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                textGrid.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                statusImage.SetValue(ThemedImage.IsThemedProperty, false);
                statusImage.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");
                statusImage.SetValue(VisualElement.IsVisibleProperty, new VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                statusImage.SetValue(VisualElement.WidthRequestProperty, 30.0);
                statusImage.SetValue(VisualElement.HeightRequestProperty, 30.0);
                statusImage.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                statusImage.SetValue(Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.End);
                textGrid.Children.Add(statusImage);
                label.SetBinding(Label.TextProperty, "Title");
                // The FontSize14 resource must exist and hold a double, since unboxing a null or
                // other type throws here.
                label.FontSize = (double)FindResource("FontSize14");
                // The right margin of 30 keeps the title clear of the 30-wide status icon drawn in
                // the same cell.
                label.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(10.0, 0.0, 30.0, 0.0));
                label.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                textGrid.Children.Add(label);
                rowGrid.Children.Add(textGrid);
                // Nesting runs inside out: row grid into box, box into tap grid, tap grid into the
                // ContentView that becomes the cell's view.
                boxGrid.Children.Add(rowGrid);
                tapGrid.Children.Add(boxGrid);
                content.SetValue(ContentView.ContentProperty, tapGrid);
                viewCell.View = content;
                return viewCell;
            }

            /// <summary>
            /// The first match in parentValues order wins; entries that are not VisualElements or
            /// have no Resources are skipped.
            /// </summary>
            private object FindResource(string key)
            {
                object value;
                foreach (object parent in parentValues)
                {
                    VisualElement element = parent as VisualElement;
                    if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                {
                    return value;
                }
                // Null when the key is in neither place, which callers above receive as a missing
                // converter or a failed cast.
                return null;
            }
        }
    }
}
