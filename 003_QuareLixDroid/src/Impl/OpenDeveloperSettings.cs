using Android.Content;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;

namespace QuareLix.Droid.Impl
{
    public class OpenDeveloperSettings : IOpenDeveloperSettings
    {
        public void OpenDeveloperSetting()
        {
            var intent = new Intent(Android.Provider.Settings.ActionApplicationDevelopmentSettings);
            // Does nothing when no activity is in the foreground.
            CrossCurrentActivity.Current.Activity?.StartActivity(intent);
        }
    }
}
