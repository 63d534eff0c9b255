using Android.App;
using Android.Content;
using Android.Support.V4.App;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.Droid.Util
{
    /// <summary>
    /// What the alert and token notifications share: the common notification settings, the
    /// dismiss intent and which user an alert belongs to.
    /// </summary>
    public abstract class SystemNotificationsHelper
    {
        protected static void BuildNotification(Context context, NotificationCompat.Builder builder, bool sound)
        {
            builder.SetSmallIcon(Resource.Drawable.icon);
            builder.SetAutoCancel(true);
            if (sound)
            {
                builder.SetDefaults((int)NotificationDefaults.Sound);
            }
        }

        protected static PendingIntent CreateDismissIntent()
        {
            var intent = new Intent(Application.Context, typeof(MainActivity));
            intent.SetAction("MO.notification.dismiss");
            return PendingIntent.GetActivity(Application.Context, 101, intent, PendingIntentFlags.CancelCurrent);
        }

        /// <summary>
        /// An alert belongs to the user whose product id it was stored under.
        /// </summary>
        protected static bool UserMatches(User user, Alert alert)
        {
            return user.mProductSecondApiId == alert.mMsisdn;
        }
    }
}
