/*
 * Builds the data template for list rows that show a wrapping caption beside a value, both bound
 * to the row's item. Each time the factory runs it creates a new view tree, with colors from theme
 * resources and the caption size and visibility converter from the app's resources.
 */
using Xamarin.Forms;
using FFImageLoading;
using Plugin.Media;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using Rg.Plugins.Popup.Services;
using FFImageLoading.Forms;
using PCLStorage;
using System.Net.Http;
using SimpleInjector;
using QuareLix.Utils;

namespace QuareLix {
	public partial class App : Application {
		/// <summary>
		/// FontSize14 and UIContentVisibilityConverter are looked up by key inside the factory, so
		/// they must already be in Resources when a row is created.
		/// </summary>
		private DataTemplate CreateLabelValueTemplate() {
			return new DataTemplate(() => {
				var contentView = new ContentView { Margin = new Thickness(0) };
				contentView.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

				var stackLayout = new StackLayout {
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				var grid = new Grid();
				// The whole row content is hidden when the item's IsDataVisible is false.
				grid.SetBinding(VisualElement.IsVisibleProperty, "IsDataVisible");
				// The star column takes the leftover width, so the caption wraps while the auto
				// column fits the value.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var captionLabel = new Label {
					Margin = new Thickness(0),
					LineBreakMode = LineBreakMode.WordWrap
				};
				Grid.SetColumn(captionLabel, 0);
				captionLabel.SetBinding(Label.TextProperty, "Label");
				captionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
				captionLabel.FontSize = (double)Resources["FontSize14"];
				// The caption's visibility depends on its own text, passed through the converter.
				captionLabel.SetBinding(VisualElement.IsVisibleProperty, "Label",
					converter: (IValueConverter)Resources["UIContentVisibilityConverter"]);
				grid.Children.Add(captionLabel);

				var valueLabel = new Label {
					Margin = new Thickness(0),
					FontSize = 17d,
					LineBreakMode = LineBreakMode.WordWrap
				};
				Grid.SetColumn(valueLabel, 1);
				valueLabel.SetBinding(Label.TextProperty, "Value");
				valueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
				valueLabel.SetBinding(VisualElement.IsVisibleProperty, "Value",
					converter: (IValueConverter)Resources["UIContentVisibilityConverter"]);
				grid.Children.Add(valueLabel);

				stackLayout.Children.Add(grid);
				contentView.Content = stackLayout;
				return contentView;
			});
		}
	}
}
