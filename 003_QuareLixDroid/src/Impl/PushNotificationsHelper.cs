using Plugin.FirebasePushNotification;
using QuareLix.Droid.Impl;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(PushNotificationsHelper))]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// Turns push delivery on and off: the token is dropped on unregistering, and a new one is
    /// asked for on registering.
    /// </summary>
    public class PushNotificationsHelper : IPushNotificationsHelper
    {
        public void RegisterForPushNotifications()
        {
            CrossFirebasePushNotification.Current.RegisterForPushNotifications();
            Log.d(this, "Registered for push notifications");
        }

        public void UnregisterForPushNotifications()
        {
            CrossFirebasePushNotification.Current.UnregisterForPushNotifications();
            Log.d(this, "Unregistered from push notifications");
        }
    }
}
