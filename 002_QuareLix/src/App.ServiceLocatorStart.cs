/*
 * Starts the shared App: its constructor loads the XAML and resources, then gives a fresh
 * SimpleInjector container to whatever object ServiceLocator.Instance holds at that moment.
 * CreateSectionTemplate builds a DataTemplate in code for one section: a themed divider, a bold
 * title and a RepeaterView of entries, stacked inside a ContentView. Each view in the template
 * binds to the object used as its binding context, reading Title, Entries and IsEntriesVisible
 * from it.
 */
using SimpleInjector;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Controls;
using QuareLix.Services;
using QuareLix.ViewModels.Pages;

namespace QuareLix
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class App : Application
	{
        public App ()
		{
			InitializeComponent();

			this.LoadResources();

            // The platform launchers build App before they assign their own locator, so this Init
            // reaches the instance that existed before that swap. They then call Init again on
            // their own locator.
            ServiceLocator.Instance.Init(new Container());
        }

        private DataTemplate CreateSectionTemplate()
        {
            return new DataTemplate(() =>
            {
                var divider = new BoxView();
                // The binding source is the resource value itself (path "."), and the converter
                // stored under PxToScaledSizeConverter turns it into the height.
                divider.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".",
                        converter: (IValueConverter)Resources["PxToScaledSizeConverter"],
                        source: Resources["BoxViewHeight"]));
                divider.Margin = new Thickness(10, 0, 10, 0);
                divider.HorizontalOptions = LayoutOptions.FillAndExpand;
                divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

                var title = new Label { Margin = new Thickness(20, 16, 20, 4) };
                title.SetBinding(Label.TextProperty, "Title");
                title.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                // FontAttributes is set after the style, so it is a local value and overrides any
                // font attributes the style sets.
                title.Style = (Style)Resources["LabelBoldStyle"];
                title.LineBreakMode = LineBreakMode.WordWrap;
                title.FontAttributes = FontAttributes.Bold;
                title.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Title",
                        converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

                var entries = new RepeaterView { Margin = new Thickness(0, 0, 0, 8) };
                entries.SetBinding(RepeaterView.ItemsSourceProperty, "Entries");
                entries.SetBinding(VisualElement.IsVisibleProperty, "IsEntriesVisible");
                entries.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(CreateSectionItemView));

                var layout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                layout.Children.Add(divider);
                layout.Children.Add(title);
                layout.Children.Add(entries);

                var view = new ContentView { Margin = new Thickness(0, 2, 0, 0) };
                view.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");
                view.Content = layout;

                return view;
            });
        }
    }
}
