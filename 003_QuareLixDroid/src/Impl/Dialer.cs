/*
 * Opens the phone's dial screen for a number by handing a tel: URI to Xamarin.Forms, and offers a
 * static check of whether an intent can be handled on the device.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Telephony;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.Dialer))]
namespace QuareLix.Droid.Impl
{
    public class Dialer : IDialer
    {
        public async Task<bool> Dial(string number)
        {            
            await Task.FromResult(false);
            // Uri.Encode percent-escapes characters such as '#' and spaces so they survive in the
            // URI. The method returns true once the URI is handed off.
            var uri = new System.Uri(string.Concat("tel:", Android.Net.Uri.Encode(number)));
            Device.OpenUri(uri);
            return true;
        }

        public static bool IsIntentAvailable(Context context, Intent intent)
        {
            var packageManager = context.PackageManager;
            // Any matching service or activity is enough. Otherwise the answer falls back to
            // whether the device has a phone radio.
            var list = packageManager.QueryIntentServices(intent, 0).Union(packageManager.QueryIntentActivities(intent, 0));
            if (list.Any())
            {
                return true;
            }

            var manager = TelephonyManager.FromContext(context);
            return manager.PhoneType != PhoneType.None;
        }
    }
}
