/*
 * Builds a list-row data template with a bold title and subtitle on the left, a bold value on the
 * right, and a bottom separator. Its styles and sizes come from a lookup that checks the page's
 * resources before the application's.
 */
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages {
    public partial class OneClickOfferWithTabsPage : BaseContentPage {
        private DataTemplate CreateOfferRowTemplate () {
            // The factory runs once for each realized row, so every row gets its own grid and
            // labels bound to that item's Title, Subtitle and Value.
            return new DataTemplate(() => {
                var rowGrid = new Grid {
                    HeightRequest = 70
                };
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition());
                // The star-sized first column takes whatever the auto-sized value column leaves,
                // so long titles shrink while the value keeps its width.
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var titleStack = new StackLayout {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16, 0, 16, 0),
                    Spacing = 5
                };

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                // Each key must resolve; a missing one returns null, and casting null to double
                // throws.
                titleLabel.FontSize = (double)LookupTemplateResource("FontSize14");
                titleLabel.Style = (Style)LookupTemplateResource("LabelBoldStyle");
                titleStack.Children.Add(titleLabel);

                var subtitleLabel = new Label();
                subtitleLabel.SetBinding(Label.TextProperty, "Subtitle");
                subtitleLabel.FontSize = (double)LookupTemplateResource("FontSize14");
                titleStack.Children.Add(subtitleLabel);

                // With no column set, the stack stays in column 0.
                rowGrid.Children.Add(titleStack);

                var valueLabel = new Label {
                    Margin = new Thickness(16, 0, 16, 0),
                    VerticalOptions = LayoutOptions.Center
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");
                Grid.SetColumn(valueLabel, 1);
                valueLabel.Style = (Style)LookupTemplateResource("LabelBoldStyle");
                valueLabel.FontSize = (double)LookupTemplateResource("FontSize14");
                rowGrid.Children.Add(valueLabel);

                var separator = new BoxView();
                Grid.SetColumnSpan(separator, 2);
                // Path "." with the BoxViewHeight resource as source feeds that value itself
                // through the converter to get the line height.
                separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(".",
                    converter: (IValueConverter)LookupTemplateResource("PxToScaledSizeConverter"),
                    source: LookupTemplateResource("BoxViewHeight")));
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                separator.VerticalOptions = LayoutOptions.End;
                rowGrid.Children.Add(separator);

                return rowGrid;
            });
        }

        /// <summary>
        /// Page resources win over application resources with the same key; null comes back when
        /// neither has it.
        /// </summary>
        private object LookupTemplateResource (string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
