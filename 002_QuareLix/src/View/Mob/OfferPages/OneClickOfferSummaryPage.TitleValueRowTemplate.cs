/*
 * Builds the row template for summary lists: each item's Title and Value show as two stacked
 * labels in a grid, with a themed divider along the bottom. The resource lookups run again each
 * time a row is created from the template.
 */
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickOfferSummaryPage : BaseContentPage
	{
		DataTemplate LoadSummaryRowTemplate()
		{
			return new DataTemplate(() =>
			{
				var grid = new Grid { MinimumHeightRequest = 70d };

				var stackLayout = new StackLayout
				{
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(16d, 16d, 16d, 16d),
					Spacing = 5d
				};

				var titleLabel = new Label();
				titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
				titleLabel.FontSize = (double)FindStaticResource("FontSize14");
				titleLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
				stackLayout.Children.Add(titleLabel);

				var valueLabel = new Label();
				valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
				valueLabel.FontSize = (double)FindStaticResource("FontSize14");
				stackLayout.Children.Add(valueLabel);

				grid.Children.Add(stackLayout);

				var divider = new BoxView();
				// Path "." with the BoxViewHeight resource as source binds to that resource value
				// itself, passed through the converter, not to any property of the row item.
				divider.SetBinding(VisualElement.HeightRequestProperty, new Binding(".",
					converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"),
					source: FindStaticResource("BoxViewHeight")));
				// A dynamic resource lets the divider colour follow theme changes at runtime.
				divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				// The divider shares the grid's single cell with the labels, so End alignment pins
				// it to the row's bottom edge.
				divider.VerticalOptions = LayoutOptions.End;
				grid.Children.Add(divider);

				return grid;
			});
		}
	}
}
