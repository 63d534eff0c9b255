using Xamarin.Forms.Platform.Android;
using QuareLix.Controls;
using Xamarin.Forms;
using Android.OS;
using StatusBarVisibility = Android.Views.StatusBarVisibility;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.ExportEffect(typeof(QuareLix.Droid.Impl.StatusbarColorEffect), "StatusBarEffect")]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// Applies the colour from StatusBarEffect to the window status bar; detaching does not restore
    /// it.
    /// </summary>
    public class StatusbarColorEffect : PlatformEffect
    {
        /// <summary>
        /// Each RGB channel is scaled to 80%, so 200 becomes 160.
        /// </summary>
        private const float DARK_MOD = 0.8f;
        protected override void OnAttached()
        {
            // Setting the status bar colour requires API 21.
            if ((int)Build.VERSION.SdkInt < 21) { return; }

            if (CrossCurrentActivity.Current.Activity == null)
            {
                return;
            }

            var backgroundColor = StatusBarEffect.GetBackgroundColor();

            CrossCurrentActivity.Current.Activity.Window?.SetStatusBarColor(backgroundColor.ToAndroid());
            RecolorStatusbarIcons(backgroundColor);
        }

        protected override void OnDetached()
        {
        }

        /**
         * White statusbar items for dark backgrounds.
         * Black statusbar items for light backgrounds.
         */
        private void RecolorStatusbarIcons(Color backgroundColor)
        {
            // Light status bar icons need API 23.
            if ((int)Build.VERSION.SdkInt < (int)BuildVersionCodes.M) { return; }

            var decorView = CrossCurrentActivity.Current.Activity.Window?.DecorView;
            if (decorView == null)
            {
                return;
            }

            // The current flags are read first so that only the light-status-bar bit changes.
            int flags = (int)decorView.SystemUiVisibility;

            // Only set SYSTEM_UI_FLAG_LIGHT_STATUS_BAR for light statusbar background.
            if (IsLight(backgroundColor))
            {
                flags |= ((int)Android.Views.SystemUiFlags.LightStatusBar);
            }
            else
            {
                /**
                 * It would be *cleaner* to set the flag wholesale using '=' but that would override any
                 * other flags that are or will be set.  Unsetting the flag is done this way instead to
                 * avoid a race-condition with other flag settings done else where.
                 */
                flags &= ~((int)Android.Views.SystemUiFlags.LightStatusBar);
            }

            decorView.SystemUiVisibility = (StatusBarVisibility)flags;
        }

        /**
         * Returns whether a background color will light or dark.
         */
        static bool IsLight(Color color)
        {

            // Forms channels range 0 to 1, so a sum above 1.5 counts as light; mid grey at 0.5
            // each sums to exactly 1.5 and counts as dark.
            return (color.R + color.B + color.G) > 1.5;
        }

        static Android.Graphics.Color Darkened(Android.Graphics.Color src)
        {
            return Android.Graphics.Color.Argb(255, (int)(src.R * DARK_MOD), (int)(src.G * DARK_MOD), (int)(src.B * DARK_MOD));
        }
    }
}
