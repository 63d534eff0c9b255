/*
 * Posts a notification telling the user about token accounts, worded for one account or several.
 * DisplayNotification fills the title and text through CreateMessage, then posts only if
 * CreateContentIntent can build a tap intent from the current activity.
 */
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using QuareLix.Utils;
using Plugin.CurrentActivity;

namespace QuareLix.Droid.Util
{
    // this class is used for token notifications only
    public class SystemNotificationsHelperTokens : SystemNotificationsHelper
    {
        private static SystemNotificationsHelperTokens sInstance;
        public static SystemNotificationsHelperTokens Me => sInstance ?? (sInstance = new SystemNotificationsHelperTokens());

        /// <summary>
        /// When no activity is current, nothing is posted at all. The notification id is the hash
        /// of accountsString, so a repeat call with the same string replaces its notification,
        /// while a different string adds another.
        /// </summary>
        public void DisplayNotification(int userId, string accountsString, bool isMultiple)
        {
            var notificationManager = NotificationManagerCompat.From(Application.Context);

            var builder = new NotificationCompat.Builder(Application.Context);

            CreateMessage(builder, accountsString, isMultiple);

            var contentIntent = CreateContentIntent(userId);
            if (contentIntent != null)
            {
                builder.SetContentIntent(PendingIntent.GetActivity(Application.Context, 100, contentIntent,
                    PendingIntentFlags.CancelCurrent));

                BuildNotification(null, builder, true);

                notificationManager.Notify(accountsString.GetHashCode(), builder.Build());
            }
        }

        private static void CreateMessage(NotificationCompat.Builder builder, string accountsString, bool isMultiple)
        {
            var style = new Android.Support.V4.App.NotificationCompat.BigTextStyle(builder);
            style.SetBigContentTitle(WordingExtension.Value(Str.MiscSystemNotificationTitle));
            builder.SetContentTitle(WordingExtension.Value(Str.MiscSystemNotificationTitle));
            builder.SetStyle(style);

            // The wording key depends on isMultiple, and accountsString is inserted into that
            // wording; the same text fills both the collapsed and the expanded view.
            var token = isMultiple ? Str.MiscNotificationTokensMultiple : Str.MiscNotificationTokensSingle;

            var text = WordingExtension.Value(token, accountsString);
            builder.SetContentText(text);
            style.BigText(text);
        }

        private static Intent CreateContentIntent(int userId)
        {
            var activity = CrossCurrentActivity.Current.Activity;

            if (activity != null)
            {
                // The user id is sent under the alertId key, and the alertType value marks the tap
                // as coming from a token notification.
                var intent = new Intent(activity, typeof(MainActivity));
                intent.SetAction("MO.notification");
                intent.PutExtra("alertId", userId);

                intent.PutExtra("alertType", "tokenNotification");

                return intent;
            }

            return null;
        }
    }
}
