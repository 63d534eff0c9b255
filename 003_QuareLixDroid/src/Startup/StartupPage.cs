using Xamarin.Forms;

namespace QuareLix.Views.Pages
{
    /// <summary>
    /// The page the platform start builds while loading; the app shows its own splash page.
    /// </summary>
    public class StartupPage : ContentPage
    {
    }
}
