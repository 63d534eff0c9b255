/*
 * Vibrates the device through the system vibrator service. CanVibrate reports whether vibration
 * hardware is present. Vibration runs one pulse of the given length, skips devices without a
 * vibrator, and logs failures instead of throwing.
 */
using Plugin.CurrentActivity;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System;
using Android.OS;

using Application = Android.App.Application;
using Vibrator = Android.OS.Vibrator;
[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.Vibrate))]
namespace QuareLix.Droid.Impl
{
    public class Vibrate : IVibrate
    {
        public bool CanVibrate
        {
            get
            {
                // HasVibrator does not exist before Honeycomb, so older devices are assumed able
                // to vibrate.
                if (Build.VERSION.SdkInt < BuildVersionCodes.Honeycomb)
                    return true;

                // The using block disposes the managed wrapper of the service handle after each
                // query.
                using (Vibrator vibrator = (Vibrator)Application.Context.
                  GetSystemService(Android.Content.Context.VibratorService))
                {
                    return vibrator.HasVibrator;
                }
            }
        }

        public override void Vibration(long milliseconds = 500)
        {
            using (Vibrator vibrator = (Vibrator)Application.Context.
              GetSystemService(Android.Content.Context.VibratorService))
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb && !vibrator.HasVibrator)
                    return;

                // Negative durations are clamped to 0, e.g. -100 becomes 0.
                if (milliseconds < 0)
                {
                    milliseconds = 0;
                }

                try
                {
                    vibrator.Vibrate(milliseconds);
                }
                catch (Exception ex)
                {
                    // A failed vibration is logged at debug level and otherwise ignored.
                    Log.d(this, ex.Message);
                }
            }
        }
    }
}
