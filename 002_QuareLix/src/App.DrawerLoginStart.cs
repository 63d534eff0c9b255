/*
 * Sets up the application. The constructor first loads the XAML resources, then registers a
 * code-built item template under the "test" key. It then creates the drawer root page and starts a
 * login with the stored PIN against that page. When the app goes to sleep, cached images are
 * dropped from memory.
 */
using QuareLix.Pages;
using QuareLix.Services.Local;
using QuareLix.Utils;
using QuareLix.Utils.Settings;
using QuareLix.View.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // The factory reads FontSize16, FontSize18 and UIContentVisibilityConverter from
            // Resources each time an item is built, so InitializeComponent must have loaded them
            // first.
            Resources.Add("test", new DataTemplate(() =>
            {
                var labelText = new Label
                {
                    Margin = new Thickness(20, 8, 0, 0),
                    FontSize = (double)Resources["FontSize16"],
                    LineBreakMode = LineBreakMode.WordWrap
                };
                labelText.SetBinding(Label.TextProperty, "Label");
                // A dynamic resource lets the text color follow later changes to
                // ColorThemeSecondary.
                labelText.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
                // Each line hides itself through the converter applied to its own bound text,
                // while IsDataVisible on the stack hides the pair as a whole.
                labelText.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Label", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

                var valueText = new Label
                {
                    Margin = new Thickness(20, 2, 0, 0),
                    FontSize = (double)Resources["FontSize18"],
                    LineBreakMode = LineBreakMode.WordWrap
                };
                valueText.SetBinding(Label.TextProperty, "Value");
                valueText.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                valueText.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Value", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

                var stack = new StackLayout
                {
                    Children = { labelText, valueText }
                };
                stack.SetBinding(VisualElement.IsVisibleProperty, "IsDataVisible");

                return new ContentView
                {
                    Content = stack
                };
            }));

            IUIService uiService = DI.Get<IUIService>();

            string pin = DependencyService.Get<ISettingsService>().PIN;
            // The root page is built before login so LoginAsync can receive it; its result is not
            // awaited, so the constructor returns while login proceeds.
            _rootPage = uiService.CreateDrawerMainPage();

            uiService.LoginAsync(pin, _rootPage);
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
            ImageService.CleanMemoryCache();
        }

        protected override void OnResume()
        {
        }

        /// <summary>
        /// Keeps the drawer page that was handed to LoginAsync.
        /// </summary>
        private Page _rootPage;
    }
}
