/*
 * Builds the data template for rows of the offer summary list. Each row is a two-column grid:
 * bound title and subtitle text on the left, a bound value on the right, and a separator line
 * along the bottom spanning both columns. Styles, sizes and the separator height come from
 * resources found first on the page, then on the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{

	public partial class OneClickOfferSummaryPage : BaseContentPage
	{
		private DataTemplate CreateSummaryRowTemplate()
		{
			// The factory runs once for each row it creates, so every row gets its own controls
			// and repeats the resource lookups.
			return new DataTemplate(() =>
			{
				var grid = new Grid
				{
					HeightRequest = 70d
				};
				grid.ColumnDefinitions.Add(new ColumnDefinition());
				// The first column takes the remaining width, and the second sizes itself to the
				// value text.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var textStack = new StackLayout
				{
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(16d, 0d, 16d, 0d),
					Spacing = 5d
				};

				var titleLabel = new Label();
				titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
				// Casting to double throws if "FontSize14" is in neither dictionary, because the
				// lookup then returns null.
				titleLabel.FontSize = (double)FindStaticResource("FontSize14");
				titleLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
				textStack.Children.Add(titleLabel);

				var subtitleLabel = new Label();
				subtitleLabel.SetBinding(Label.TextProperty, new Binding("Subtitle"));
				subtitleLabel.FontSize = (double)FindStaticResource("FontSize14");
				textStack.Children.Add(subtitleLabel);

				grid.Children.Add(textStack);

				var valueLabel = new Label
				{
					Margin = new Thickness(16d, 0d, 16d, 0d)
				};
				valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
				Grid.SetColumn(valueLabel, 1);
				valueLabel.VerticalOptions = LayoutOptions.Center;
				valueLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
				valueLabel.FontSize = (double)FindStaticResource("FontSize14");
				grid.Children.Add(valueLabel);

				var separator = new BoxView();
				Grid.SetColumnSpan(separator, 2);
				// The path "." with an explicit source binds to the "BoxViewHeight" resource
				// itself rather than to the row's data. The converter then scales that value.
				separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(
					".",
					converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"),
					source: FindStaticResource("BoxViewHeight")));
				// A dynamic resource lets the line colour follow later changes to
				// "ColorThemeDisabled".
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				separator.VerticalOptions = LayoutOptions.End;
				grid.Children.Add(separator);

				return grid;
			});
		}

		private object FindStaticResource(string key)
		{
			object value;
			// The page dictionary is checked first, so a page key overrides an application key of
			// the same name.
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
