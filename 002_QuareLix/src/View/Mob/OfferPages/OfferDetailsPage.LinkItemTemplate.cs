/*
 * Builds a data template that shows each item as a button bound to the item's Title, LinkCommand
 * and Style.
 */
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferDetailsPage : BaseContentPage
    {
        static DataTemplate CreateLinkButtonTemplate()
        {
            // The factory runs for every templated item, so each item gets its own button.
            return new DataTemplate(() =>
            {
                var linkButton = new MOButton { Margin = new Thickness(0, 0, 0, 13) };
                // String paths resolve against each item's binding context at runtime.
                linkButton.SetBinding(MOButton.TextProperty, "Title");
                linkButton.SetBinding(MOButton.CommandProperty, "LinkCommand");
                linkButton.SetBinding(VisualElement.StyleProperty, "Style");
                return new ContentView { Content = linkButton };
            });
        }
    }
}
