/*
 * iOS launch path: it initializes popups, Forms and the image renderers, starts App Center, builds
 * the shared App, installs the iOS service locator, runs startup and loads the app.
 */
using Foundation;
using UIKit;

using SimpleInjector;

using Xamarin.Forms;
using Xamarin.Forms.Platform.iOS;
using FFImageLoading.Forms.Touch;
using ImageCircle.Forms.Plugin.iOS;

using QuareLix.Services;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace QuareLix.iOS
{
    [Register("AppDelegate")]
    public partial class AppDelegate : FormsApplicationDelegate
    {
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            Rg.Plugins.Popup.Popup.Init();
            Xamarin.Forms.Forms.Init();

            _ = new ImageCircleRenderer();
            CachedImageRenderer.Init();

            AppCenter.Start("<app-center-ios-secret>", typeof(Analytics), typeof(Crashes));

            var app2 = new App();
            ResourceService.Init(app2.Resources);

            // Installed after App's constructor has run, so that constructor's Init went to the
            // previous locator.
            ServiceLocator.Instance = new iOSServiceLocator(new Container());
            ServiceLocator.Instance.Init(new Container());

            StartupService.Instance.Startup();

#pragma warning disable RECS0165
            var xamlPage = new Views.Pages.StartupPage();
#pragma warning restore RECS0165

            LoadApplication(app2);

            // Returns whatever the base delegate reports after loading.
            return base.FinishedLaunching(app, options);
        }
    }
}
