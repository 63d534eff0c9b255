/*
 * Shows a single system notification summarising the active user's unread, displayable alerts.
 * DisplayNotification filters and sorts the alerts, then either cancels the notification when none
 * remain or builds one through CreateNotificationBase. That method picks a one-alert layout with
 * an optional downloaded picture or an inbox layout for several, and attaches a tap intent to
 * MainActivity. The instance is a lazily created singleton reached through Me.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;

namespace QuareLix.Droid.Util
{
    public class SystemNotificationsHelperAlerts : SystemNotificationsHelper
    {
        private static SystemNotificationsHelperAlerts _instance;

        public static SystemNotificationsHelperAlerts Me => _instance ?? (_instance = new SystemNotificationsHelperAlerts());


        /// <summary>
        /// Always posts under id -1, so each call replaces the previous notification rather than
        /// adding another. Returns without touching the notification when no user is logged in.
        /// </summary>
        public async void DisplayNotification(User activeUser,List<Alert> alerts, bool sound)
        {
            if (activeUser == null)
            {
                Log.d(this, "Could not display notification, not logged in");
                return;
            }
            // Keeps alerts that may appear in a notification, are unread and match the user,
            // ordered by their timestamp text.
            var alertsToDisplay = alerts.Where(v => v.mCanBeDisplayedInNotification &&!v.mIsRead && UserMatches(activeUser, v )).OrderBy(v=> v.mAlertTimeStampString).ToList();

            var notificationManager = NotificationManagerCompat.From(Application.Context);
           
            if (alertsToDisplay.Count == 0)
            {
                Log.d(this, "Alerts to display: 0");
                // With nothing left to show, cancelling id -1 removes a notification this method
                // posted earlier.
                notificationManager.Cancel(-1); // exists only one for system notifications
                return;
            }

            Log.d(this, "Building notification.");

            var builder = await CreateNotificationBase(alertsToDisplay);
            builder.SetDeleteIntent(CreateDismissIntent());
            BuildNotification(null, builder, sound);
            Log.d(this, "Displaying notification");
            notificationManager.Notify(-1, builder.Build());
            
            // The badge count equals the number of alerts shown; for example, three matching
            // unread alerts give a badge of 3.
            new BadgeManager().PrepareBadge(alertsToDisplay.Count);
        }

        /// <summary>
        /// Only a lone alert puts its database id in the tap intent, so opening it can target that
        /// alert; with several alerts the intent carries no alertId.
        /// </summary>
        private static async Task<NotificationCompat.Builder> CreateNotificationBase(
            IReadOnlyList<Alert> alertsToDisplay)
        {
            var contentIntent = CreateContentIntent();

            NotificationCompat.Builder builder;

            if (alertsToDisplay.Count == 1)
            {
                var alert = alertsToDisplay[0];
                contentIntent.PutExtra("alertId",((DataBaseBaseObject) alert).mId);

                builder = await CreateSingleNotification(alert);
            }
            else
            {
                builder = CreateMultipleNotification(alertsToDisplay);
            }

            // CancelCurrent drops any earlier pending intent with request code 100 and an equal
            // intent, so the new extras take effect.
            var contentPendingIntent = PendingIntent.GetActivity(Application.Context, 100, contentIntent, PendingIntentFlags.CancelCurrent);
            builder.SetContentIntent(contentPendingIntent);

            return builder;
        }

        /// <summary>
        /// Uses the picture layout only when the alert has an image URL and the download decodes to
        /// a bitmap; an empty URL, a failed download or undecodable data fall back to the big-text
        /// layout with the same text.
        /// </summary>
        private static async Task<NotificationCompat.Builder> CreateSingleNotification(Alert alert)
        {
            var text = HtmlTagHandler.FromHtml(alert.Info);

            var builder = new NotificationCompat.Builder(Application.Context);
            builder.SetContentTitle(WordingExtension.Value(Str.MiscSystemNotificationTitle));
            builder.SetContentText(text);

            NotificationCompat.Style style = null;
            if (!string.IsNullOrEmpty(alert.mAlertImageUrl))
            {
                var bitmap = await GetBitmapFromUrl(alert.mAlertImageUrl);
                if (bitmap != null)
                {
                    style = new NotificationCompat.BigPictureStyle(builder)
                        .SetBigContentTitle(WordingExtension.Value(Str.MiscSystemNotificationTitle))
                        .BigPicture(bitmap);
                }
            }

            if (style == null)
            {
                style = new NotificationCompat.BigTextStyle(builder)
                    .SetBigContentTitle(WordingExtension.Value(Str.MiscSystemNotificationTitle))
                    .BigText(text);
            }

            builder.SetStyle(style);
            return builder;
        }

        /// <summary>
        /// Lists one HTML-rendered line per alert in the given order and shows the alert count as
        /// content info, for example "3" for three alerts.
        /// </summary>
        private static NotificationCompat.Builder CreateMultipleNotification(
            IReadOnlyCollection<Alert> alertsToDisplay)
        {
            var title = WordingExtension.Value(Str.MiscSystemNotificationTitleMultiple);

            var builder = new NotificationCompat.Builder(Application.Context);
            var style = new NotificationCompat.InboxStyle();
            builder.SetContentTitle(title);
            style.SetBigContentTitle(title);

            foreach (var alert in alertsToDisplay)
            {
                var text = alert.Info;
                style.AddLine(HtmlTagHandler.FromHtml(text));
            }

            builder.SetContentText(title);
            builder.SetContentInfo(alertsToDisplay.Count.ToString());
            builder.SetStyle(style);

            return builder;
        }

        private static Intent CreateContentIntent()
        {
            // The alertType extra tells MainActivity that this tap came from an alert notification
            // rather than a token one.
            var intent = new Intent(Application.Context, typeof(MainActivity));
            intent.SetAction("MO.notification");

            intent.PutExtra("alertType", "alertNotification");
            return intent;
        }

        /// <summary>
        /// Creates and disposes its own HttpClient for each download; any network or decode
        /// exception is logged and gives null, which the caller treats as no picture.
        /// </summary>
        private static async Task<Bitmap> GetBitmapFromUrl(string url)
        {
            try
            {
                using (var httpClient = new HttpClient())
                    using (var stream = await httpClient.GetStreamAsync(url))
                    {
                        return BitmapFactory.DecodeStream(stream);
                    }
            }
            catch (System.Exception e)
            {
                Log.e(null, "Could not load image for notification", e);
                return null;
            }
        }
    }
}
