/*
 * Builds the row template for the offer detail list: each row is a 70-unit two-column grid with a
 * title and subtitle stacked on the left, a bound value on the right and a thin separator along
 * the bottom. Fonts, styles and sizes come from FindStaticResource, which looks in the page's
 * resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        private DataTemplate CreateOfferDetailTemplate()
        {
            // The lambda runs once per displayed item, so every row gets its own grid and labels.
            return new DataTemplate(() =>
            {
                var grid = new Grid { HeightRequest = 70d };
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                // The first column stays star-sized and takes the leftover width; the second
                // shrinks to fit the value text.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var textStack = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16d, 0d, 16d, 0d),
                    Spacing = 5d
                };

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                // These keys must resolve, because a null result cannot be unboxed to double and
                // throws.
                titleLabel.FontSize = (double)FindStaticResource("FontSize14");
                titleLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
                textStack.Children.Add(titleLabel);

                var subtitleLabel = new Label();
                subtitleLabel.SetBinding(Label.TextProperty, "Subtitle");
                subtitleLabel.FontSize = (double)FindStaticResource("FontSize14");
                textStack.Children.Add(subtitleLabel);

                // No column is set, so the stack sits in column 0.
                grid.Children.Add(textStack);

                var valueLabel = new Label { Margin = new Thickness(16d, 0d, 16d, 0d) };
                valueLabel.SetBinding(Label.TextProperty, "Value");
                Grid.SetColumn(valueLabel, 1);
                valueLabel.VerticalOptions = LayoutOptions.Center;
                valueLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
                valueLabel.FontSize = (double)FindStaticResource("FontSize14");
                grid.Children.Add(valueLabel);

                var separator = new BoxView();
                // Spanning both columns and aligning to End draws the line across the full row
                // bottom without adding a grid row.
                Grid.SetColumnSpan(separator, 2);
                // Path "." binds to the BoxViewHeight resource value itself, which the converter
                // turns into the height.
                separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(
                    ".",
                    converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"),
                    source: FindStaticResource("BoxViewHeight")));
                // A dynamic resource lets the colour follow theme changes after the row is built.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                return grid;
            });
        }

        private object FindStaticResource(string key)
        {
            object value;
            // Page resources win over application ones; null comes back when neither has the key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
