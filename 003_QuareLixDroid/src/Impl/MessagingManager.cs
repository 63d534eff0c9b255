/*
 * Opens the user's email or SMS app with fields filled in, by starting intents from the current
 * activity. Both methods return silently when no activity is in front.
 */
using Android.App;
using Android.Content;
using Android.Net;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.MessagingManager))]
namespace QuareLix.Droid.Impl
{
    public class MessagingManager : IMessagingManager
    {
        public void SendEmail(string address, string subject = "")
        {
            var currentActivity = CrossCurrentActivity.Current.Activity;
            if (currentActivity == null)
            {
                return;
            }

            Intent emailIntent = new Intent(Intent.ActionSend);
            // ExtraEmail takes an array of recipients, so the single address is wrapped in one.
            emailIntent.PutExtra(Intent.ExtraEmail, new[] { address });
            emailIntent.PutExtra(Intent.ExtraSubject, subject);
            // The message/rfc822 type narrows the handlers to email apps. No chooser is built, so
            // the system resolver picks the app or asks the user.
            emailIntent.SetType("message/rfc822");
            currentActivity.StartActivity(emailIntent);
        }

        public void SendSMS(string number, string body = "")
        {
            var currentActivity = CrossCurrentActivity.Current.Activity;
            if (currentActivity == null)
            {
                return;
            }

            Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:" + number);
            Intent smsIntent = new Intent(Intent.ActionSendto, uri);
            // The number goes into the smsto: URI, and the text goes into the "sms_body" extra,
            // which SMS apps read as the draft message.
            smsIntent.PutExtra("sms_body", body);
            currentActivity.StartActivity(smsIntent);
        }
    }
}
