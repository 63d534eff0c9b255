/*
 * Clears all notifications this app has posted by asking the system notification manager to cancel
 * them.
 */
using Android.App;
using Android.Content;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.SystemNotificationsManager))]
namespace QuareLix.Droid.Impl
{
    public class SystemNotificationsManager : ISystemNotificationsManager
    {
        public void RemoveAll()
        {
            NotificationManager notificationManager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            notificationManager.CancelAll();
        }
    }
}
