/*
 * Builds in code the view for one group: a themed container around a three-row grid with a
 * separator, a bold wrapping title bound to Title, and a RepeaterView bound to Entries. Each entry
 * is built by a nested loader that hands the work to LabelValueTemplate. Loaders share the App
 * through root, which must be set before LoadDataTemplate runs because resource lookups use it.
 */
using System.Linq;
using QuareLix.Controls;
using Xamarin.Forms;

namespace QuareLix
{
	public partial class App : Application
	{
		private sealed partial class GroupTemplateLoader
		{
			internal object[] parentValues;
			internal App root;

			internal object LoadDataTemplate()
			{
				var container = new ContentView
				{
					Margin = new Thickness(0, 2, 0, 0)
				};
				container.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

				var grid = new Grid
				{
					Margin = new Thickness(0)
				};
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				// Rows 0 and 1 size to the separator and title, and row 2 takes the remaining
				// height for the entries.
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

				var separatorLayout = new StackLayout
				{
					Padding = new Thickness(10, 0, 10, 0)
				};
				Grid.SetRow(separatorLayout, 0);

				var separator = new BoxView();
				// The path "." binds to the BoxViewHeight resource itself, and
				// PxToScaledSizeConverter turns it into the height.
				separator.SetBinding(VisualElement.HeightRequestProperty,
					new Binding(".",
						converter: (IValueConverter) root.Resources["PxToScaledSizeConverter"],
						source: root.Resources["BoxViewHeight"]));
				separator.VerticalOptions = LayoutOptions.Center;
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				separator.HorizontalOptions = LayoutOptions.FillAndExpand;
				separatorLayout.Children.Add(separator);
				grid.Children.Add(separatorLayout);

				var titleLabel = new Label
				{
					Margin = new Thickness(20, 5, 20, 4)
				};
				Grid.SetRow(titleLabel, 1);
				titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
				titleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
				titleLabel.Style = (Style) root.Resources["LabelBoldStyle"];
				titleLabel.LineBreakMode = LineBreakMode.WordWrap;
				grid.Children.Add(titleLabel);

				var entriesView = new RepeaterView();
				entriesView.SetBinding(RepeaterView.ItemsSourceProperty, new Binding("Entries"));
				Grid.SetRow(entriesView, 2);
				entriesView.Padding = new Thickness(0, 0, 0, 13);

				var entryLoader = new EntryTemplateLoader();
				var entryTemplate = new DataTemplate(entryLoader.LoadDataTemplate);
				// The new template, repeater, grid and container go in front of this loader's own
				// parentValues, so the nearest ancestors come first.
				entryLoader.parentValues = new object[] { entryTemplate, entriesView, grid, container }
					.Concat(parentValues)
					.ToArray();
				entryLoader.root = root;
				entriesView.SetValue(RepeaterView.ItemTemplateProperty, entryTemplate);
				grid.Children.Add(entriesView);

				container.Content = grid;
				return container;
			}

			internal sealed partial class EntryTemplateLoader
			{
				internal object[] parentValues;
				internal App root;

				/// <summary>
				/// Each call creates a fresh LabelValueTemplate that carries the same parent chain
				/// and root.
				/// </summary>
				internal object LoadDataTemplate() => new LabelValueTemplate { parentValues = parentValues, root = root }.LoadDataTemplate();
			}
		}
	}
}
