/*
 * Builds the row template for a list of title/value pairs: a fixed-height grid holding two stacked
 * labels bound to each item's Title and Value, plus a thin bottom separator. Fonts, styles,
 * converter and sizes come from FindResource, which checks page resources before application
 * resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickOfferWithTabsPage : BaseContentPage
    {
        private DataTemplate CreateTitleValueTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    HeightRequest = 70d
                };

                var stack = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16d, 0d, 16d, 0d),
                    Spacing = 5d
                };

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                // The FontSize14 key must resolve, because casting a null result to double throws.
                titleLabel.FontSize = (double)FindResource("FontSize14");
                titleLabel.Style = (Style)FindResource("LabelBoldStyle");
                stack.Children.Add(titleLabel);

                var valueLabel = new Label();
                valueLabel.SetBinding(Label.TextProperty, "Value");
                valueLabel.FontSize = (double)FindResource("FontSize14");
                stack.Children.Add(valueLabel);

                grid.Children.Add(stack);

                var separator = new BoxView();
                // The height is the BoxViewHeight resource itself, bound with path "." and passed
                // through PxToScaledSizeConverter.
                separator.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".",
                        converter: (IValueConverter)FindResource("PxToScaledSizeConverter"),
                        source: FindResource("BoxViewHeight")));
                // A dynamic resource, so the colour follows later changes to ColorThemeDisabled.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                // Shares the grid cell with the stack but is pinned to the bottom edge.
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                return grid;
            });
        }

        private object FindResource(string key)
        {
            object value;
            // Page resources are checked first, so a page key overrides an application key of the
            // same name.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
