/*
 * Builds in code a list-row layout with a title, a value, a chevron, a translated due-date
 * caption, the due date and a bottom separator. LoadDataTemplate creates a new four-row,
 * three-column Grid on each call. Text, chevron visibility and the tap command are bound to the
 * row's binding context (Title, Value, DueDate, HasTapCommand, TapCommand). Colors come from
 * dynamic resources. Styles, font sizes and the converter are read from
 * Application.Current.Resources through FindResource, so those keys must already be there when the
 * template is built.
 */
using Xamarin.Forms;
using QuareLix.Controls;

namespace QuareLix
{
	public partial class App : Application
	{
		private sealed class DueDateTemplateLoader
		{
			/// <summary>
			/// Looks only in the application-level dictionary, not in page or element resources;
			/// the callers cast the result, so each key must hold the expected type.
			/// </summary>
			private static object FindResource(string key)
			{
				return Application.Current.Resources[key];
			}

			internal object LoadDataTemplate()
			{
				var tapGestureRecognizer = new TapGestureRecognizer();
				// Binding the command, not setting it, lets each row tap run its own item's
				// TapCommand; the chevron shown through HasTapCommand marks rows that have one.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TapCommand"));

				var grid = new Grid
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					RowDefinitions =
					{
						new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
						new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
						new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
						new RowDefinition{Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")}
					},
					ColumnDefinitions =
					{
						new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")},
						new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
						new ColumnDefinition {Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("16")}
					},
					GestureRecognizers = {
						tapGestureRecognizer,
					},
				};
				// A dynamic resource, unlike a one-time lookup, lets rows already built follow a
				// theme change.
				grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

				var titleLabel = new Label {
					Style = (Style)FindResource("LabelSubheaderStyle"),
					HeightRequest = 48,
					Margin = new Thickness(0, 8, 0, 8),
					VerticalOptions = LayoutOptions.Center,
				};
				// Column 0 is star-sized, so the title gets whatever width is left after the Auto
				// value column and the 16-unit chevron column.
				Grid.SetColumn(titleLabel, 0);
				titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
				grid.Children.Add(titleLabel);

				var valueLabel = new Label {
					FontSize = (double)FindResource("FontSize16"),
					Margin = new Thickness(12, 0, 12, 0),
					HorizontalOptions = LayoutOptions.End,
					VerticalOptions = LayoutOptions.Center,
				};
				Grid.SetColumn(valueLabel, 1);
				valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
				grid.Children.Add(valueLabel);

				var chevronImage = new ThemedImage {
					ThemedSource = "chevron",
					IsThemed = true,
					WidthRequest = 16,
					HeightRequest = 24,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
				};
				Grid.SetColumn(chevronImage, 2);
				chevronImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTapCommand"));
				grid.Children.Add(chevronImage);

				var dueDateCaptionLabel = new Label {
					FontSize = (double)FindResource("FontSize14"),
					Text = (string)new TranslateExtension{ Text = Str.PageInvoiceDetailsDueDateLabel }.ProvideValue(null)
				};
				// Spanning all three columns places the caption under the title, value and
				// chevron.
				Grid.SetColumnSpan(dueDateCaptionLabel, 3);
				Grid.SetRow(dueDateCaptionLabel, 1);
				dueDateCaptionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
				grid.Children.Add(dueDateCaptionLabel);

				var dueDateLabel = new Label {
					FontSize = (double)FindResource("FontSize14"),
				};
				Grid.SetColumnSpan(dueDateLabel, 3);
				Grid.SetRow(dueDateLabel, 2);
				dueDateLabel.SetBinding(Label.TextProperty, new Binding("DueDate"));
				grid.Children.Add(dueDateLabel);

				var separator = new BoxView {
					Margin = new Thickness(0, 16, 0, 0),
				};
				// With source set to the BoxViewHeight resource and path ".", the resource value
				// itself goes through PxToScaledSizeConverter, so the separator height does not
				// depend on the item.
				separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(
					".",
					converter: (IValueConverter)FindResource("PxToScaledSizeConverter"),
					source: FindResource("BoxViewHeight")));
				Grid.SetColumnSpan(separator, 3);
				Grid.SetRow(separator, 3);
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				grid.Children.Add(separator);

				return grid;
			}
		}
	}
}
