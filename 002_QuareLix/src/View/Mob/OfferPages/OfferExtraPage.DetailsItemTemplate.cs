/*
 * Builds the row template for a list of string items, where each row shows its string in a
 * RichHtmlLabel followed by a themed separator bar; FindStaticResource supplies the converter and
 * source for the separator's height.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Transformations;
using QuareLix.Controls;

namespace QuareLix.View.Mob.OfferPages
{
    /// <summary>
    /// 补充要求页面
    /// </summary>
    public partial class OfferExtraPage : BaseContentPage
    {
        private DataTemplate CreateExtraItemTemplate()
        {
            // The factory runs each time a row is created, so every row gets its own label and
            // separator.
            return new DataTemplate(() =>
            {
                var contentLabel = new RichHtmlLabel
                {
                    Margin = new Thickness(0, 0, 0, 24)
                };
                // "." binds to the item itself, the whole string.
                contentLabel.SetBinding(Label.TextProperty, new Binding("."));

                var separator = new BoxView
                {
                    Margin = new Thickness(0, 0, 0, 24)
                };
                // The source is the resource value itself, so "." passes that value through the
                // converter.
                separator.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".",
                        converter: FindStaticResource("PxToScaledSizeConverter") as IValueConverter,
                        source: FindStaticResource("BoxViewHeight")));
                // A dynamic resource lets the colour follow theme changes while the page is shown.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

                var stack = new StackLayout();
                stack.Children.Add(contentLabel);
                stack.Children.Add(separator);

                return new ContentView { Content = stack };
            });
        }

        private object FindStaticResource(string key)
        {
            object value;
            // Page resources are checked before application resources, so a page key wins; null
            // means neither has the key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
