/*
 * Builds the item template for the preretention offer page's customer data list. Each item is a
 * 70-unit-high grid with a bold title and a plain value, bound to the item's Title and Value, and
 * a thin separator along its bottom. Sizes and styles come from resources found through
 * FindResource.
 */
using QuareLix.Utils;
using SimpleInjector;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        private DataTemplate CreateOfferCustomerDataTemplate()
        {
            // The factory runs once for each item shown, so each item gets its own controls and
            // bindings.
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
                titleLabel.FontSize = (double)FindResource("FontSize14");
                titleLabel.Style = (Style)FindResource("LabelBoldStyle");
                stack.Children.Add(titleLabel);

                var valueLabel = new Label();
                valueLabel.SetBinding(Label.TextProperty, "Value");
                valueLabel.FontSize = (double)FindResource("FontSize14");
                stack.Children.Add(valueLabel);

                grid.Children.Add(stack);

                var separator = new BoxView();
                // Path "." binds to the BoxViewHeight resource itself, so the separator's height
                // is that value as scaled by PxToScaledSizeConverter.
                separator.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".",
                        converter: (IValueConverter)FindResource("PxToScaledSizeConverter"),
                        source: FindResource("BoxViewHeight")));
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                // The separator shares the grid's single cell with the stack, and End alignment
                // pins it to the bottom edge.
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                return grid;
            });
        }
    }
}
