/*
 * Builds in code the visual tree for one summary row of the offer page. It is a two-column grid
 * with the title and value side by side, optional wrapped text spanning both columns below them,
 * and a thin bottom strip. Each text and visibility flag is bound to the row item's Title, Value
 * and TextUnder. Sizes, fonts, styles and colors are looked up by key in the application
 * resources, so those must exist before LoadDataTemplate runs.
 */
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickOfferWithTabsPage : BaseContentPage
	{
        private sealed partial class SummaryItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var rootView = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };
                // Path "." with an explicit source binds to the RowViewHeight resource value
                // itself, not to the item, and the converter turns that pixel value into the
                // scaled minimum height of the row.
                rootView.SetBinding(VisualElement.MinimumHeightRequestProperty,
                    new Binding(".", converter: (IValueConverter)GetResource("PxToScaledSizeConverter"), source: GetResource("RowViewHeight")));
                // The converter applied to Title shows or hides the whole row, so an item whose
                // Title counts as empty also hides its value and text.
                rootView.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Title", converter: (IValueConverter)GetResource("IsEmptyToVisibilityConverter")));

                // Star weights 0.6 and 0.4 split the width between title and value, for example
                // 300 units into 180 and 120.
                rootView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
                rootView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });

                rootView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                rootView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // This third row takes its height from the same scaled BoxViewHeight as the strip
                // placed in it, so the row fits the strip exactly.
                var offerTextBoxViewRow = new RowDefinition();
                offerTextBoxViewRow.SetBinding(RowDefinition.HeightProperty,
                    new Binding(".", converter: (IValueConverter)GetResource("PxToScaledSizeConverter"), source: GetResource("BoxViewHeight")));
                rootView.RowDefinitions.Add(offerTextBoxViewRow);

                var offerTitleLabel = new Label
                {
                    Margin = new Thickness(16, 16, 16, 16),
                    VerticalOptions = LayoutOptions.Center
                };
                offerTitleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                Grid.SetColumn(offerTitleLabel, 0);
                Grid.SetRow(offerTitleLabel, 0);
                offerTitleLabel.FontSize = (double)GetResource("FontSize14");
                rootView.Children.Add(offerTitleLabel);

                var offerValueLabel = new Label
                {
                    Margin = new Thickness(16, 0, 16, 0),
                    VerticalOptions = LayoutOptions.Center
                };
                offerValueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
                Grid.SetColumn(offerValueLabel, 1);
                Grid.SetRow(offerValueLabel, 0);
                offerValueLabel.FontSize = (double)GetResource("FontSize14");
                // Font size and style are both set here as local values, and a local value takes
                // precedence over a style setter for the same property.
                offerValueLabel.Style = (Style)GetResource("LabelBoldStyle");
                rootView.Children.Add(offerValueLabel);

                var offerTextLabel = new Label
                {
                    Margin = new Thickness(16, 4, 16, 16),
                    VerticalOptions = LayoutOptions.Center
                };
                offerTextLabel.SetBinding(Label.TextProperty, new Binding("TextUnder"));
                offerTextLabel.FontSize = (double)GetResource("FontSize14");
                Grid.SetRow(offerTextLabel, 1);
                Grid.SetColumnSpan(offerTextLabel, 2);
                offerTextLabel.LineBreakMode = LineBreakMode.WordWrap;
                // When TextUnder is empty this label is hidden, so the Auto-height second row gets
                // no height from it.
                offerTextLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("TextUnder", converter: (IValueConverter)GetResource("IsEmptyToVisibilityConverter")));
                rootView.Children.Add(offerTextLabel);

                var offerTextBoxView = new BoxView();
                Grid.SetColumnSpan(offerTextBoxView, 2);
                Grid.SetRow(offerTextBoxView, 2);
                offerTextBoxView.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".", converter: (IValueConverter)GetResource("PxToScaledSizeConverter"), source: GetResource("BoxViewHeight")));
                // A dynamic resource keeps the strip color in step with any later change to
                // ColorThemeDisabled.
                offerTextBoxView.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                offerTextBoxView.VerticalOptions = LayoutOptions.End;
                rootView.Children.Add(offerTextBoxView);

                return rootView;
            }

            private static object GetResource(string key)
            {
                // Requires Application.Current to be set, and each key looked up here must be
                // present in its resources.
                return Application.Current.Resources[key];
            }
        }
    }
}
