/*
 * Android entry activity: it boots Xamarin.Forms and the image plugins, starts App Center
 * analytics and crash reporting, builds the shared App, installs the Android service locator and
 * runs startup before loading the app. Notification extras on the launching intent are copied into
 * static App properties, so the shared code can act on a tapped notification. Activity results are
 * raised again through the ActivityResult event.
 */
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
using QuareLix.ViewModels.Services;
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
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate(bundle);

            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            global::Xamarin.Forms.Forms.Init(this, bundle);
            QuareLix.Droid.Impl.DependencyServiceRegister.Register(this);

            ImageCircleRenderer.Init();
            CachedImageRenderer.Init();

            AppCenter.Start("<app-center-android-secret>", typeof(Analytics), typeof(Crashes));

            var app = new App();
            // Uses app.Resources after App's constructor has already run InitializeComponent and
            // LoadResources.
            ResourceService.Init(app.Resources);

            // Replaces the locator that App's constructor initialized, so services resolved after
            // this line come from the Android locator.
            ServiceLocator.Instance = new DroidServiceLocator(new Container());
            ServiceLocator.Instance.Init(new Container());

            StartupService.Instance.Startup();

#pragma warning disable RECS0165
            var xamlPage = new Views.Pages.StartupPage();
#pragma warning restore RECS0165

            // A tapped notification starts the activity with the alert (or, for a token
            // notification, the user) id in "alertId"; push messages carry it as text.
            var alertId = Intent.GetIntExtra("alertId", int.TryParse(Intent.GetStringExtra("alertId"), out var id) ? id : -1);
            // Example: alertType "alertNotification" with alertId "42" as text sets
            // ToastNotificationParams to 42. An unknown or missing type sets neither property.
            switch (Intent.GetStringExtra("alertType"))
            {
                case "alertNotification": App.ToastNotificationParams = alertId; break;
                case "tokenNotification": App.ToastTokenTimestampNotificationParams = alertId; break;
            }

            LoadApplication(app);
        }

        /// <summary>
        /// Pickers started with StartActivityForResult (contacts, files) get their answer here.
        /// </summary>
        public event System.Action<int, Result, Intent> ActivityResult;

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Forwarded after the base call; with no subscribers, the null-conditional call does
            // nothing.
            ActivityResult?.Invoke(requestCode, resultCode, data);
        }


    }
}
