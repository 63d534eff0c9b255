/*
 * Wires the app's start, sleep and resume events to the shared RemoteManager instance, and maps
 * the app's namespaces to XAML prefixes. CreateLabelValueView builds a two-line view bound to the
 * item's Label, Value and bValueColor properties, pulling font sizes and a visibility converter
 * from the app resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsPrefix("clr-namespace:QuareLix", "i18n")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "QuareLix")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "QuareLix.Controls")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "QuareLix.Controls.Effects")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "QuareLix.Utils.Converters")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "QuareLix.Utils.TriggerActions")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "DLToolkit.Forms.Controls")]

namespace QuareLix {
	public partial class App : Application {
		public App () {
			// Loads the XAML part, which must happen before CreateLabelValueView reads Resources;
			// a missing key or a value of another type throws there.
			InitializeComponent ();
		}

		protected override void OnStart () {
			// Handle when your app starts
			QuareLix.Controls.Utils.RemoteManager.Instance.OnStart ();
		}

		protected override void OnSleep () {
			// Handle when your app sleeps
			QuareLix.Controls.Utils.RemoteManager.Instance.OnSleep ();
		}

		protected override void OnResume () {
			// Handle when your app resumes
			QuareLix.Controls.Utils.RemoteManager.Instance.OnResume ();
		}

		// Template content: a caption line above a value line, each hidden when empty.
		private object CreateLabelValueView () {
			var stack = new StackLayout {
				Margin = new Thickness (0, 0, 0, 13)
			};

			var labelView = new Label {
				Margin = new Thickness (20, 8, 0, 0)
			};
			labelView.SetBinding (Label.TextProperty, "Label");
			// The dynamic resource lets the caption color follow later theme changes, while
			// FontSize is copied once when the view is built.
			labelView.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
			labelView.FontSize = (double)Resources["FontSize11"];
			labelView.SetBinding (VisualElement.IsVisibleProperty, "Label", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]);
			stack.Children.Add (labelView);

			var valueView = new Label {
				Margin = new Thickness (20, 2, 0, 0)
			};
			valueView.SetBinding (Label.TextProperty, "Value");
			// The value color comes from the bound item, not from the theme.
			valueView.SetBinding (Label.TextColorProperty, "bValueColor");
			valueView.FontSize = (double)Resources["FontSize18"];
			valueView.SetBinding (VisualElement.IsVisibleProperty, "Value", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]);
			stack.Children.Add (valueView);

			var content = new ContentView {
				Content = stack
			};
			// The stack is wrapped in a ContentView so that a single view is returned.
			return content;
		}
	}
}
