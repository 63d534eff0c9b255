// Stands in for Firebase.Analytics.FirebaseAnalytics: the analytics service. There is no
// analytics service to report to here, so events, user properties and screens go nowhere.
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public void LogEvent(string name, Bundle parameters)
        {
        }

        public void SetUserProperty(string name, string value)
        {
        }

        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride)
        {
        }
    }
}
