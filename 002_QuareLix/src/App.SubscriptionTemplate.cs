/*
 * Builds the item template for a subscription list: each item gets a header with a round image
 * next to a title and tariff name, then a repeated list of entries and a thin divider. Every
 * control binds to the item's binding context through the properties UserAvatar, Title,
 * TariffPlanName, Entries and IsEntriesVisible. Converters, the bold style and the font size are
 * read from the App's Resources dictionary each time an item is built, so those keys must exist
 * with the cast types.
 */
using Xamarin.Forms;
using QuareLix.Controls;

namespace QuareLix
{
    public partial class App : Application
    {
        private DataTemplate CreateSubscriptionTemplate()
        {
            // This lambda runs once per instantiated item, so each item gets its own controls and
            // the resource lookups happen then, not when this method is called.
            return new DataTemplate(() =>
            {
                var avatar = new MOCircleImage
                {
                    Margin = new Thickness(0, 11, 0, 11),
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start,
                    WidthRequest = 48,
                    HeightRequest = 48,
                    Aspect = Aspect.Fill
                };
                // Row 0 and the default column 0 put the image in the Auto column, so that column
                // is 48 wide plus margins.
                Grid.SetRow(avatar, 0);
                avatar.SetBinding(Image.SourceProperty, "UserAvatar");

                var titleLabel = new Label
                {
                    Margin = new Thickness(0)
                };
                // The title reaches the label only after passing through the converter, which
                // receives the string "true" as its parameter.
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title",
                    converter: (IValueConverter)Resources["TelephoneNumberConverter"],
                    converterParameter: "true"));
                // A dynamic resource updates the color if the theme entry is replaced later,
                // whereas the style on the next line is read only once.
                titleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                titleLabel.Style = (Style)Resources["LabelBoldStyle"];
                // A locally set value takes precedence over any font size the style sets, so the
                // title is always 17.
                titleLabel.FontSize = 17;
                titleLabel.LineBreakMode = LineBreakMode.WordWrap;
                // Visibility uses the same Title value through a separate converter, so the
                // label's visibility depends on that converter's result.
                titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title",
                    converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

                var tariffLabel = new Label
                {
                    Margin = new Thickness(0, 8, 0, 10)
                };
                tariffLabel.SetBinding(Label.TextProperty, "TariffPlanName");
                tariffLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                // The cast requires the resource to hold a double, otherwise building an item
                // fails.
                tariffLabel.FontSize = (double)Resources["FontSize14"];
                tariffLabel.LineBreakMode = LineBreakMode.WordWrap;
                tariffLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TariffPlanName",
                    converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

                var textStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(8, 0, 0, 0),
                    Padding = new Thickness(0)
                };
                // Column 1 is the star column, so the text takes all width left after the image.
                Grid.SetColumn(textStack, 1);
                textStack.Children.Add(titleLabel);
                textStack.Children.Add(tariffLabel);

                var header = new Grid
                {
                    BackgroundColor = Color.Transparent
                };
                header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                header.Children.Add(avatar);
                header.Children.Add(textStack);

                var entries = new RepeaterView
                {
                    Margin = new Thickness(0, 0, 0, 13)
                };
                entries.SetBinding(RepeaterView.ItemsSourceProperty, "Entries");
                // Visibility is bound separately, so the entries can be hidden even when the
                // collection has items.
                entries.SetBinding(VisualElement.IsVisibleProperty, "IsEntriesVisible");
                entries.ItemTemplate = CreateLabelValueTemplate();

                var divider = new BoxView();
                // Path "." with an explicit source makes the converter receive the BoxViewHeight
                // resource itself rather than the item.
                divider.SetBinding(VisualElement.HeightRequestProperty, new Binding(".",
                    converter: (IValueConverter)Resources["PxToScaledSizeConverter"],
                    source: Resources["BoxViewHeight"]));
                divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                divider.HorizontalOptions = LayoutOptions.FillAndExpand;
                divider.VerticalOptions = LayoutOptions.Center;

                var content = new StackLayout
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                content.Children.Add(header);
                content.Children.Add(entries);
                content.Children.Add(divider);

                return new ContentView
                {
                    Margin = new Thickness(0, 0, 0, 13),
                    Content = content
                };
            });
        }
    }
}
