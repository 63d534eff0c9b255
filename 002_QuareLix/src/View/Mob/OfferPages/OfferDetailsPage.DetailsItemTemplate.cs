/*
 * Builds the item template for offer detail sections, showing each item as rich HTML text above a
 * themed divider, with resources looked up on the page first and then the application.
 */
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferDetailsPage : BaseContentPage
    {
        private DataTemplate CreateSectionTemplate()
        {
            return new DataTemplate(() =>
            {
                var sectionLabel = new RichHtmlLabel
                {
                    Margin = new Thickness(0, 0, 0, 24)
                };
                // Path "." binds the text to the whole item, so each item is the section text
                // itself.
                sectionLabel.SetBinding(Label.TextProperty, new Binding("."));

                var divider = new BoxView
                {
                    Margin = new Thickness(0, 0, 0, 24)
                };
                // Height is the BoxViewHeight resource passed through PxToScaledSizeConverter; if
                // that converter is missing or not an IValueConverter, the cast gives null and the
                // value is used unconverted.
                divider.SetBinding(VisualElement.HeightRequestProperty, new Binding(
                    ".",
                    converter: LookupStaticResource("PxToScaledSizeConverter") as IValueConverter,
                    source: LookupStaticResource("BoxViewHeight")));
                // A dynamic resource lets the color follow theme changes at runtime.
                divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

                var stack = new StackLayout();
                stack.Children.Add(sectionLabel);
                stack.Children.Add(divider);

                return new ContentView
                {
                    Content = stack
                };
            });
        }

        /// <summary>
        /// Page resources override application resources with the same key; returns null when
        /// neither has it.
        /// </summary>
        private object LookupStaticResource(string key)
        {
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
