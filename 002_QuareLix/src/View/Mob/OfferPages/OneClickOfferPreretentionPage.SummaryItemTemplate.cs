/*
 * Builds, in code, the view for one summary item of the offer page. It is a two-column grid with
 * the item's title on the left and its bold value on the right, an optional full-width text
 * beneath, and a thin separator line at the bottom. Every view binds to the item as its binding
 * context, reading Title, Value and TextUnder. Converters, sizes and styles are fetched by key
 * through LookupStaticResource, which checks the page's resources before the application's and
 * throws when neither has the key.
 */
using System.Collections.Generic;

using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        /// <summary>
        /// Each call builds a new grid with its own labels and separator, so every item gets its
        /// own set of views.
        /// </summary>
        object LoadDataTemplate ()
        {
            var pxToScaledSizeConverter = LookupStaticResource ("PxToScaledSizeConverter") as IValueConverter;
            var isEmptyToVisibilityConverter = LookupStaticResource ("IsEmptyToVisibilityConverter") as IValueConverter;
            // The direct cast throws unless the resource is a boxed double, whereas the converter
            // lookups above use as and yield null for a resource of another type.
            var fontSize14 = (double)LookupStaticResource ("FontSize14");

            var grid = new Grid { RowSpacing = 0.0, ColumnSpacing = 0.0,
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength (0.6, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength (0.4, GridUnitType.Star) },
                },
                RowDefinitions = {
                    new RowDefinition (),
                    new RowDefinition { Height = new GridLength (0, GridUnitType.Auto) },
                },
            };
            grid.SetBinding (MinimumHeightRequestProperty, new Binding (".", converter: pxToScaledSizeConverter, source: LookupStaticResource ("RowViewHeight")));
            // The converter decides from Value whether the whole row shows, so an item with an
            // empty value is hidden entirely.
            grid.SetBinding (IsVisibleProperty, new Binding ("Value", converter: isEmptyToVisibilityConverter));

            // The third row holds only the separator, and its height is the scaled BoxViewHeight,
            // so the line gets its own space below the text instead of overlapping it.
            var separatorRow = new RowDefinition ();
            separatorRow.SetBinding (RowDefinition.HeightProperty, new Binding (".", converter: pxToScaledSizeConverter, source: LookupStaticResource ("BoxViewHeight")));
            grid.RowDefinitions.Add (separatorRow);

            var titleLabel = new Label { Margin = new Thickness (16, 16, 16, 16), VerticalOptions = LayoutOptions.Center, FontSize = fontSize14 };
            titleLabel.SetBinding (Label.TextProperty, new Binding ("Title"));
            Grid.SetColumn (titleLabel, 0);
            Grid.SetRow (titleLabel, 0);
            grid.Children.Add (titleLabel);

            var valueLabel = new Label { Margin = new Thickness (16.0, 0.0, 16.0, 0.0), VerticalOptions = LayoutOptions.Center, FontSize = fontSize14, Style = LookupStaticResource ("LabelBoldStyle") as Style };
            valueLabel.SetBinding (Label.TextProperty, new Binding ("Value"));
            Grid.SetColumn (valueLabel, 1);
            Grid.SetRow (valueLabel, 0);
            grid.Children.Add (valueLabel);

            var textUnderLabel = new Label { Margin = new Thickness (16, 16, 16, 16), VerticalOptions = LayoutOptions.Center, FontSize = fontSize14, LineBreakMode = LineBreakMode.WordWrap };
            textUnderLabel.SetBinding (Label.TextProperty, new Binding ("TextUnder"));
            // Row 1 is Auto height, so hiding this label when TextUnder is empty leaves that row
            // with no content to size it.
            textUnderLabel.SetBinding (IsVisibleProperty, new Binding ("TextUnder", converter: isEmptyToVisibilityConverter));
            Grid.SetRow (textUnderLabel, 1);
            Grid.SetColumnSpan (textUnderLabel, 2);
            grid.Children.Add (textUnderLabel);

            var separator = new BoxView { VerticalOptions = LayoutOptions.End };
            separator.SetBinding (HeightRequestProperty, new Binding (".", converter: pxToScaledSizeConverter, source: LookupStaticResource ("BoxViewHeight")));
            // Binding the colour as a dynamic resource lets the separator follow a later
            // replacement of ColorThemeDisabled.
            separator.SetDynamicResource (BackgroundColorProperty, "ColorThemeDisabled");
            Grid.SetColumnSpan (separator, 2);
            Grid.SetRow (separator, 2);
            grid.Children.Add (separator);

            return grid;
        }

        /// <summary>
        /// Page-level resources shadow application-level ones, so a page entry such as FontSize14
        /// wins over an app-wide entry with the same key.
        /// </summary>
        object LookupStaticResource (string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue (key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
                return value;
            throw new KeyNotFoundException ("StaticResource not found for key " + key);
        }
    }
}
