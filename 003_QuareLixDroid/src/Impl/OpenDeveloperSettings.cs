/*
 * Opens the system developer options screen from the current activity, and does nothing when no
 * activity is in front.
 */
using Android.Content;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.OpenDeveloperSettings))]
namespace QuareLix.Droid.Impl
{
    public class OpenDeveloperSettings : IOpenDeveloperSettings
    {
        public void OpenDeveloperSetting()
        {
            var intent = new Intent(Android.Provider.Settings.ActionApplicationDevelopmentSettings);
            CrossCurrentActivity.Current.Activity?.StartActivity(intent);
        }
    }
}
