/*
 * Builds a data template that shows each bound item as a button, taking its text, command and
 * style from the item's Title, LinkCommand and Style properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OfferExtraPage : BaseContentPage
	{
		private static DataTemplate CreateLinkTemplate()
		{
			return new DataTemplate(() =>
			{
				var button = new MOButton();
				button.SetBinding(MOButton.TextProperty, "Title");
				// The bottom-only margin spaces stacked link buttons apart.
				button.Margin = new Thickness(0, 0, 0, 13);
				button.SetBinding(MOButton.CommandProperty, "LinkCommand");
				button.SetBinding(VisualElement.StyleProperty, "Style");
				return new ContentView { Content = button };
			});
		}
	}
}
