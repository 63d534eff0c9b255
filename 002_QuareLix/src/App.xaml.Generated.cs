/*
 * Builds the visual tree for one list item: a ContentView around a vertical StackLayout holding a
 * title label, a tariff plan label, a RepeaterView of entries and a thin divider BoxView. Each
 * element binds to properties of the item's binding context. Converters, styles and sizes come
 * from the current application's resource dictionary, so those keys must exist before the template
 * is loaded. The nested LabelValueTemplate gets this item's ancestor chain and root before the
 * repeater is given its template.
 */
using System.Linq;
using Xamarin.Forms;
using QuareLix.Controls;

namespace QuareLix {

	public partial class App : global::Xamarin.Forms.Application {

		private sealed partial class ListItemTemplate {

			internal object LoadDataTemplate() {
				// Resources are read once per call, and each indexed cast below throws at load
				// time if its key is missing or holds another type.
				var resources = global::Xamarin.Forms.Application.Current.Resources;

				var _ContentView = new global::Xamarin.Forms.ContentView();
				_ContentView.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 13);

				var _StackLayout = new global::Xamarin.Forms.StackLayout();
				_StackLayout.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
				_StackLayout.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;

				var _Label = new global::Xamarin.Forms.Label();
				_Label.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 0);
				// Title is shown through the telephone number converter with the parameter "true",
				// while a second binding on the same path sets visibility through
				// UIContentVisibilityConverter.
				_Label.SetBinding(global::Xamarin.Forms.Label.TextProperty,
					new global::Xamarin.Forms.Binding("Title",
						converter: (global::Xamarin.Forms.IValueConverter)resources["TelephoneNumberConverter"],
						converterParameter: "true"));
				// SetDynamicResource keeps the text color in step with later changes to
				// "ColorThemePrimary", unlike the style and font size, which are read once here.
				_Label.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "ColorThemePrimary");
				_Label.Style = (global::Xamarin.Forms.Style)resources["LabelBoldStyle"];
				_Label.FontSize = 17;
				_Label.LineBreakMode = global::Xamarin.Forms.LineBreakMode.WordWrap;
				_Label.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty,
					new global::Xamarin.Forms.Binding("Title",
						converter: (global::Xamarin.Forms.IValueConverter)resources["UIContentVisibilityConverter"]));
				_StackLayout.Children.Add(_Label);

				var _Label1 = new global::Xamarin.Forms.Label();
				_Label1.Margin = new global::Xamarin.Forms.Thickness(0, 8, 0, 24);
				_Label1.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("TariffPlanName"));
				_Label1.SetDynamicResource(global::Xamarin.Forms.Label.TextColorProperty, "ColorThemePrimary");
				// Unboxing to double throws unless the resource holds a boxed double.
				_Label1.FontSize = (double)resources["FontSize14"];
				_Label1.LineBreakMode = global::Xamarin.Forms.LineBreakMode.WordWrap;
				_Label1.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty,
					new global::Xamarin.Forms.Binding("TariffPlanName",
						converter: (global::Xamarin.Forms.IValueConverter)resources["UIContentVisibilityConverter"]));
				_StackLayout.Children.Add(_Label1);

				var _RepeaterView = new global::QuareLix.Controls.RepeaterView();
				_RepeaterView.Margin = new global::Xamarin.Forms.Thickness(0, 0, 0, 13);
				_RepeaterView.SetBinding(global::QuareLix.Controls.RepeaterView.ItemsSourceProperty, new global::Xamarin.Forms.Binding("Entries"));
				_RepeaterView.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsEntriesVisible"));

				var entryTemplate = new LabelValueTemplate();
				var _DataTemplate = new global::Xamarin.Forms.DataTemplate(entryTemplate.LoadDataTemplate);
				// Ancestors are ordered nearest first: the DataTemplate, the repeater, the stack
				// and the content view, followed by this template's own parentValues, so each
				// nested level sees the full chain.
				entryTemplate.parentValues = new object[] { _DataTemplate, _RepeaterView, _StackLayout, _ContentView }.Concat(parentValues).ToArray();
				entryTemplate.root = root;
				_RepeaterView.SetValue(global::QuareLix.Controls.RepeaterView.ItemTemplateProperty, _DataTemplate);
				_StackLayout.Children.Add(_RepeaterView);

				var _BoxView1 = new global::Xamarin.Forms.BoxView();
				// Path "." binds to the BoxViewHeight resource object itself, so the divider's
				// height is whatever PxToScaledSizeConverter makes of it.
				_BoxView1.SetBinding(global::Xamarin.Forms.VisualElement.HeightRequestProperty,
					new global::Xamarin.Forms.Binding(".",
						converter: (global::Xamarin.Forms.IValueConverter)resources["PxToScaledSizeConverter"],
						source: resources["BoxViewHeight"]));
				_BoxView1.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
				_BoxView1.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
				_BoxView1.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
				_StackLayout.Children.Add(_BoxView1);

				_ContentView.Content = _StackLayout;
				// The ContentView's 13-unit bottom margin spaces consecutive items apart.
				return _ContentView;
			}
		}
	}
}
