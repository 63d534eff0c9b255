/*
 * Builds the item template used by this popup: each item shows a caption above a larger value, and
 * each label's visibility is set by a converter applied to its bound text. Fonts and converters
 * come from a lookup that searches the page's resources before the application's.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    public partial class MODashPopUp : PopupPage
    {
        private DataTemplate CreateLabelValueTemplate()
        {
            // The factory runs for each item the template creates, so every item gets its own pair
            // of labels bound to that item's Label and Value.
            return new DataTemplate(() =>
            {
                var captionLabel = new Label
                {
                    Margin = new Thickness(0, 8, 0, 0)
                };
                captionLabel.SetBinding(Label.TextProperty, "Label");
                captionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
                // FontSize14 must resolve to a boxed double in one of the dictionaries, or this
                // unboxing cast throws.
                captionLabel.FontSize = (double)FindStaticResource("FontSize14");
                captionLabel.LineBreakMode = LineBreakMode.WordWrap;
                captionLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Label", converter: (IValueConverter)FindStaticResource("UIContentVisibilityConverter")));

                var valueLabel = new Label
                {
                    Margin = new Thickness(0)
                };
                valueLabel.SetBinding(Label.TextProperty, "Value");
                valueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                valueLabel.FontSize = 17;
                valueLabel.LineBreakMode = LineBreakMode.WordWrap;
                valueLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Value", converter: (IValueConverter)FindStaticResource("UIContentVisibilityConverter")));

                var stack = new StackLayout();
                stack.Children.Add(captionLabel);
                stack.Children.Add(valueLabel);

                return new ContentView
                {
                    Content = stack
                };
            });
        }

        /// <summary>
        /// Page resources are searched first, so a key defined here overrides the application-wide
        /// one; null comes back when neither dictionary holds it.
        /// </summary>
        private object FindStaticResource(string key)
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
