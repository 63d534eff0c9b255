using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FFImageLoading.Forms.Droid;
using ImageCircle.Forms.Plugin.Droid;

using SimpleInjector;

using QuareLix.Services;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter;

namespace QuareLix.Droid
{
    [Activity (Label = "QuareLix",
               Icon = "@drawable/icon",
               Theme = "@style/MainTheme",
               MainLauncher = true,
               ScreenOrientation = ScreenOrientation.Portrait,
               ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]

    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Android startup; the layout resources must be set before Forms.Init, and Forms.Init must
        /// run before any Forms object or renderer is created.
        /// </summary>
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate(bundle);

            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            global::Xamarin.Forms.Forms.Init(this, bundle);

            // Image renderers are registered before the App is built so its templates can use
            // them.
            ImageCircleRenderer.Init();
            CachedImageRenderer.Init();

            // App Center analytics and crash reporting start before the App is built.
            AppCenter.Start("<app-center-android-secret>", typeof(Analytics), typeof(Crashes));

            // The App constructor loads resources, and ResourceService takes those resources
            // before startup services run.
            var app = new App();
            ResourceService.Init(app.Resources);

            ServiceLocator.Instance = new DroidServiceLocator(new Container());
            ServiceLocator.Instance.Init(new Container());

            // Startup runs once the Android service locator is in place.
            StartupService.Instance.Startup();

#pragma warning disable RECS0165
            var xamlPage = new Views.Pages.StartupPage();
#pragma warning restore RECS0165

            // LoadApplication comes last, after every service is set up.
            LoadApplication(app);
        }


    }
}
