/*
 * Builds a tab's content in code: a bold title label bound to Title, a thin separator and a
 * repeater bound to Elements using a shared item template. Each resource is looked up by walking
 * parentValues in order, checking element and application dictionaries, then the current
 * application, and throwing if none has the key.
 */
using System.Collections.Generic;

using QuareLix.Controls;
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickPreretentionOfferPage : BaseContentPage
	{
		private sealed partial class TabContentTemplate
		{
			/// <summary>
			/// Ordered chain searched by FindResource; it must be set before LoadDataTemplate runs,
			/// since the loop reads it.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				var titleLabel = new Label
				{
					FontSize = (double)FindResource("FontSize24"),
					Style = (Style)FindResource("LabelBoldStyle"),
					Margin = new Thickness(16, 24, 16, 24)
				};
				titleLabel.SetBinding(Label.TextProperty, new Binding {Path="Title"});

				var separator = new BoxView();
				// The "." path binds to the BoxViewHeight resource itself, which the converter
				// then scales.
				separator.SetBinding(VisualElement.HeightRequestProperty, new Binding(".",
					source: FindResource("BoxViewHeight"),
					converter: (IValueConverter)FindResource("PxToScaledSizeConverter")));
				separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

				var elementsView = new RepeaterView();
				elementsView.SetBinding(RepeaterView.ItemsSourceProperty, new Binding {Path="Elements"});
				elementsView.ItemTemplate = (DataTemplate)FindResource("OfferDetailsItemTemplate");

				var layout = new StackLayout
				{
					Children = {
						titleLabel,
						separator,
						elementsView,
					}
				};
				return layout;
			}

			private object FindResource(string key)
			{
				object value;
				// First match wins, so earlier entries override later ones.
				foreach (var parent in parentValues)
				{
					var element = parent as VisualElement;
					if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
						return value;

					var application = parent as Application;
					if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
						return value;
				}

				if (Application.Current != null && Application.Current.Resources != null
					&& Application.Current.Resources.TryGetValue(key, out value))
					return value;

				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
