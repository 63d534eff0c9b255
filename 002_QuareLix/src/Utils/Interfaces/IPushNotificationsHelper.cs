/*
 * Register and unregister calls for push notifications.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IPushNotificationsHelper
    {
        void RegisterForPushNotifications();

        void UnregisterForPushNotifications();
    }
}
