/*
 * Builds a tab's content in code as a vertical stack of five sections, each made of a bound title
 * label, a thin separator and a repeater over a bound item list. Sections two to five also bind
 * the visibility of their title and separator to the title value through a converter, while the
 * first section has no such binding. Fonts, styles, converters and the item template are looked up
 * by key, first in the elements in parentValues and then in the application resources. A missing
 * key throws.
 */
using System.Collections.Generic;
using QuareLix.Controls;
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickOfferSummaryPage : BaseContentPage
	{
		private sealed partial class TabContentTemplate
		{
			/// <summary>
			/// Elements searched in array order for resources. Entries that are not VisualElements
			/// are skipped, and null skips straight to application resources.
			/// </summary>
			internal object[] parentValues;

			/// <summary>
			/// Each call builds a new layout. The paths "Title", "Elements1" and so on bind to
			/// whatever BindingContext the layout later receives.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var layout = new StackLayout();

				layout.Children.Add(CreateTitleLabel("Title", false));
				layout.Children.Add(CreateSeparator("Title", false));
				layout.Children.Add(CreateRepeater("Elements"));

				layout.Children.Add(CreateTitleLabel("Title1", true));
				layout.Children.Add(CreateSeparator("Title1", true));
				layout.Children.Add(CreateRepeater("Elements1"));

				layout.Children.Add(CreateTitleLabel("Title2", true));
				layout.Children.Add(CreateSeparator("Title2", true));
				layout.Children.Add(CreateRepeater("Elements2"));

				layout.Children.Add(CreateTitleLabel("Title3", true));
				layout.Children.Add(CreateSeparator("Title3", true));
				layout.Children.Add(CreateRepeater("Elements3"));

				layout.Children.Add(CreateTitleLabel("Title4", true));
				layout.Children.Add(CreateSeparator("Title4", true));
				layout.Children.Add(CreateRepeater("Elements4"));

				return layout;
			}

			private Label CreateTitleLabel(string titlePath, bool hideWhenEmpty)
			{
				var label = new Label();
				label.SetBinding(Label.TextProperty, new Binding(titlePath));
				// FindResource throws if the key is absent, and each cast fails if the resource
				// has another type.
				label.FontSize = (double)FindResource("FontSize24");
				label.Style = (Style)FindResource("LabelBoldStyle");
				if (hideWhenEmpty)
				{
					label.SetBinding(VisualElement.IsVisibleProperty, new Binding(titlePath, converter: (IValueConverter)FindResource("IsEmptyToVisibilityConverter")));
				}
				label.Margin = new Thickness(16d, 24d, 16d, 24d);
				return label;
			}

			private BoxView CreateSeparator(string titlePath, bool hideWhenEmpty)
			{
				var separator = new BoxView();
				// The "." path binds to the BoxViewHeight resource itself, not the binding
				// context, so the height is that value passed through the converter.
				separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(".", source: FindResource("BoxViewHeight"), converter: (IValueConverter)FindResource("PxToScaledSizeConverter")));
				// A dynamic resource reference, so the color follows later replacement of that
				// resource.
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				if (hideWhenEmpty)
				{
					separator.SetBinding(VisualElement.IsVisibleProperty, new Binding(titlePath, converter: (IValueConverter)FindResource("IsEmptyToVisibilityConverter")));
				}
				return separator;
			}

			private RepeaterView CreateRepeater(string elementsPath)
			{
				var repeater = new RepeaterView();
				repeater.SetBinding(RepeaterView.ItemsSourceProperty, new Binding(elementsPath));
				repeater.ItemTemplate = (DataTemplate)FindResource("OfferDetailsItemTemplate");
				return repeater;
			}

			private object FindResource(string key)
			{
				object value;
				if (parentValues != null)
				{
					// The first element holding the key wins. If entries 0 and 1 both define
					// "FontSize24", entry 0's value is returned.
					foreach (var parent in parentValues)
					{
						var element = parent as VisualElement;
						if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
						{
							return value;
						}
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				{
					return value;
				}
				// Reached only when no parent element and no application resource holds the key.
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
