using Xamarin.Forms;
using QuareLix.Controls;
using FFImageLoading.Forms;

namespace QuareLix.View.Sys.OffersPages
{
    public partial class MOOffersProspectPage : BaseContentPage
    {
        private sealed partial class OfferCellTemplate
        {
            internal object[] parentValues = new object[0];

            /// <summary>
            /// Builds one row cell per call, so every row gets its own views and its own tap
            /// recognizer. The row's binding context supplies TapCommand, ImageSource,
            /// OfferStatusImageSource and Title.
            /// </summary>
            internal object LoadDataTemplate()
            {
                TapGestureRecognizer tap = new TapGestureRecognizer();
                ColumnDefinition cd = new ColumnDefinition();
                ColumnDefinition cd2 = new ColumnDefinition();
                CachedImage ci = new CachedImage();
                ThemedImage ti = new ThemedImage();
                Label label = new Label();
                Grid grid = new Grid();
                Grid grid2 = new Grid();
                Grid grid3 = new Grid();
                Grid grid4 = new Grid();
                ContentView cv = new ContentView();
                ViewCell ViewCell = new ViewCell();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                grid4.GestureRecognizers.Add(tap);
                // The inner box ignores input so the tap passes through to the recognizer on the
                // outer grid.
                grid3.SetValue(VisualElement.InputTransparentProperty, true);
                grid3.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(5.0, 5.0, 5.0, 5.0));
                grid3.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
                grid2.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                grid2.SetValue(Grid.RowSpacingProperty, 0.0);
                // The first column is fixed at 160, matching the banner width request, and the
                // second column takes the rest of the row.
                cd.SetValue(ColumnDefinition.WidthProperty, new GridLengthTypeConverter().ConvertFromInvariantString("160"));
                grid2.ColumnDefinitions.Add(cd);
                cd2.SetValue(ColumnDefinition.WidthProperty, new GridLengthTypeConverter().ConvertFromInvariantString("*"));
                grid2.ColumnDefinitions.Add(cd2);
                ci.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                ci.SetValue(CachedImage.DownsampleToViewSizeProperty, true);
                // FindResource returns null if no key is found, so the cast gives a null converter
                // and the raw ImageSource value is bound unconverted.
                ci.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource", BindingMode.Default, (IValueConverter)FindResource("XamStringToBitmapConverter")));
                // The same picture serves as both the loading and the error placeholder, so a
                // failed download looks like one still loading.
                ci.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"));
                ci.SetValue(CachedImage.ErrorPlaceholderProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("banner_zaslepka_ODE_dark"));
                ci.SetValue(VisualElement.WidthRequestProperty, 160.0);
                grid2.Children.Add(ci);
                grid.SetValue(Grid.ColumnProperty, 1);
                grid.SetValue(Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                grid.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                ti.SetValue(ThemedImage.IsThemedProperty, false);
                ti.SetBinding(ThemedImage.ThemedSourceProperty, "OfferStatusImageSource");
                ti.SetValue(VisualElement.IsVisibleProperty, new VisualElement.VisibilityConverter().ConvertFromInvariantString("true"));
                ti.SetValue(VisualElement.WidthRequestProperty, 30.0);
                ti.SetValue(VisualElement.HeightRequestProperty, 30.0);
                ti.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
                ti.SetValue(Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.End);
                grid.Children.Add(ti);
                label.SetBinding(Label.TextProperty, "Title");
                // The unboxing cast throws if FontSize14 is missing, because FindResource then
                // returns null.
                label.FontSize = (double)FindResource("FontSize14");
                // The right margin of 30 matches the status icon width, so the title text stays
                // clear of the icon in the corner.
                label.SetValue(Xamarin.Forms.View.MarginProperty, new Thickness(10.0, 0.0, 30.0, 0.0));
                label.SetValue(Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                grid.Children.Add(label);
                grid2.Children.Add(grid);
                grid3.Children.Add(grid2);
                grid4.Children.Add(grid3);
                cv.SetValue(ContentView.ContentProperty, grid4);
                ViewCell.View = cv;
                return ViewCell;
            }

            /// <summary>
            /// Searches the parent elements in order and returns the first match, then falls back
            /// to the application resources. It returns null when neither has the key.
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
                return null;
            }
        }
    }
}
