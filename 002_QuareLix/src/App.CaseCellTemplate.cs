/*
 * Builds a list cell in code: a stack holding a number label, three caption and value label pairs,
 * and a separator, with each label's text and visibility bound to one property of the cell's
 * binding context. Styles, font sizes, converters and the separator height come from the
 * application resources, which must already hold these keys when LoadDataTemplate runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix
{
	public partial class App : Application
	{
		private sealed partial class CaseCellTemplate
		{
			internal object LoadDataTemplate()
			{
				var visibilityConverter = (IValueConverter)FindResource("UIContentVisibilityConverter");

				var layout = new StackLayout
				{
					Margin = new Thickness(16, 0, 16, 0),
					VerticalOptions = LayoutOptions.StartAndExpand,
					Spacing = 0
				};
				// A dynamic resource keeps the background in step if the theme color entry is
				// replaced later.
				layout.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

				var numberLabel = new Label
				{
					Margin = new Thickness(0, 16, 0, 12),
					Style = (Style)FindResource("LabelBoldStyle")
				};
				numberLabel.SetBinding(Label.TextProperty, "Number");
				numberLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Number", converter: visibilityConverter));
				layout.Children.Add(numberLabel);

				layout.Children.Add(CaptionLabel(Str.vCaseTypeFix, "bType", visibilityConverter));
				layout.Children.Add(ValueLabel("bType", visibilityConverter));
				layout.Children.Add(CaptionLabel(Str.vCaseDateFix, "Date", visibilityConverter));
				layout.Children.Add(ValueLabel("Date", visibilityConverter));
				layout.Children.Add(CaptionLabel(Str.vCaseDescriptionFix, "Description", visibilityConverter));
				layout.Children.Add(ValueLabel("Description", visibilityConverter));

				var separator = new BoxView
				{
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// Path "." binds to the source itself, so the height is the BoxViewHeight resource
				// passed through PxToScaledSizeConverter, not a value from the cell's data.
				separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(".", converter: (IValueConverter)FindResource("PxToScaledSizeConverter"), source: FindResource("BoxViewHeight")));
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				layout.Children.Add(separator);

				// The layout is wrapped in a ViewCell so it can be returned as a list cell.
				return new ViewCell { View = layout };
			}

			private static Label CaptionLabel(Str text, string path, IValueConverter visibilityConverter)
			{
				// The caption text is translated once when the label is built rather than bound,
				// so it does not follow the data.
				var label = new Label
				{
					Text = (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue(null),
					FontSize = (double)FindResource("FontSize14"),
					LineBreakMode = LineBreakMode.WordWrap
				};
				label.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
				// Binding to the value's path makes the caption show and hide together with its
				// value label.
				label.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibilityConverter));
				return label;
			}

			private static Label ValueLabel(string path, IValueConverter visibilityConverter)
			{
				var label = new Label
				{
					Margin = new Thickness(0, 4, 0, 12),
					FontSize = (double)FindResource("FontSize14"),
					LineBreakMode = LineBreakMode.WordWrap
				};
				label.SetBinding(Label.TextProperty, path);
				label.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibilityConverter));
				return label;
			}

			private static object FindResource(string key)
			{
				return Application.Current.Resources[key];
			}
		}
	}
}
