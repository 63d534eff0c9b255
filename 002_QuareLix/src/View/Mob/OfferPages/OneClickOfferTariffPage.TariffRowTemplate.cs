/*
 * Builds a tariff row layout in code: a grid with the title and value side by side, optional
 * wrapping text beneath, and a thin separator at the bottom. Style values come from FindResource,
 * and the text bindings resolve against whatever binding context the row receives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickOfferTariffPage : BaseContentPage
	{
		/// <summary>
		/// Looks in the page's own resources first and then in the application's, so a page-level
		/// key overrides an app-wide one. Returns null when neither has the key.
		/// </summary>
		private object FindResource (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}

		private object LoadTariffRowTemplate ()
		{
			var pxToScaledSizeConverter = (IValueConverter)FindResource ("PxToScaledSizeConverter");
			var isEmptyToVisibilityConverter = (IValueConverter)FindResource ("IsEmptyToVisibilityConverter");

			var grid = new Grid {
				RowSpacing = 0,
				ColumnSpacing = 0
			};
			// Path "." binds to the resource value itself, which the converter turns into the
			// minimum row height.
			grid.SetBinding (VisualElement.MinimumHeightRequestProperty, new Binding (".", converter: pxToScaledSizeConverter, source: FindResource ("RowViewHeight")));
			// The whole row's visibility follows the bound Value through the converter.
			grid.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Value", converter: isEmptyToVisibilityConverter));

			// Star weights 0.6 and 0.4 split the width 60/40 between the title and value columns.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.6, GridUnitType.Star) });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0.4, GridUnitType.Star) });

			grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (1, GridUnitType.Star) });
			grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
			// The third row holds the separator, and its height comes from the same converted
			// "BoxViewHeight" as the separator's own height.
			var separatorRow = new RowDefinition ();
			separatorRow.SetBinding (RowDefinition.HeightProperty, new Binding (".", converter: pxToScaledSizeConverter, source: FindResource ("BoxViewHeight")));
			grid.RowDefinitions.Add (separatorRow);

			var titleLabel = new Label {
				Margin = new Thickness (16, 16, 16, 16),
				VerticalOptions = LayoutOptions.Center,
				FontSize = (double)FindResource ("FontSize14")
			};
			titleLabel.SetBinding (Label.TextProperty, new Binding ("Title"));
			Grid.SetColumn (titleLabel, 0);
			Grid.SetRow (titleLabel, 0);
			grid.Children.Add (titleLabel);

			var valueLabel = new Label {
				Margin = new Thickness (16, 0, 16, 0),
				VerticalOptions = LayoutOptions.Center,
				FontSize = (double)FindResource ("FontSize14"),
				Style = (Style)FindResource ("LabelBoldStyle")
			};
			valueLabel.SetBinding (Label.TextProperty, new Binding ("Value"));
			Grid.SetColumn (valueLabel, 1);
			Grid.SetRow (valueLabel, 0);
			grid.Children.Add (valueLabel);

			var textUnderLabel = new Label {
				Margin = new Thickness (16, 16, 16, 16),
				VerticalOptions = LayoutOptions.Center,
				FontSize = (double)FindResource ("FontSize14"),
				LineBreakMode = LineBreakMode.WordWrap
			};
			textUnderLabel.SetBinding (Label.TextProperty, new Binding ("TextUnder"));
			Grid.SetRow (textUnderLabel, 1);
			// Spans both columns so the extra text can use the full row width.
			Grid.SetColumnSpan (textUnderLabel, 2);
			textUnderLabel.SetBinding (VisualElement.IsVisibleProperty, new Binding ("TextUnder", converter: isEmptyToVisibilityConverter));
			grid.Children.Add (textUnderLabel);

			var separator = new BoxView {
				VerticalOptions = LayoutOptions.End
			};
			Grid.SetColumnSpan (separator, 2);
			Grid.SetRow (separator, 2);
			separator.SetBinding (VisualElement.HeightRequestProperty, new Binding (".", converter: pxToScaledSizeConverter, source: FindResource ("BoxViewHeight")));
			// A dynamic resource lets the separator color follow later changes to
			// "ColorThemeDisabled".
			separator.SetDynamicResource (VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
			grid.Children.Add (separator);

			return grid;
		}
	}
}
