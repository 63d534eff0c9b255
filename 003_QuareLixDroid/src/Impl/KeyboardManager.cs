/*
 * Hides the on-screen keyboard for the activity the CurrentActivity plugin reports as current.
 * Nothing happens when there is no activity or no input method service.
 */
using Plugin.CurrentActivity;
using Android.Views.InputMethods;
using QuareLix.Utils.Interfaces;
using Android.App;
using Android.OS;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.KeyboardManager))]
namespace QuareLix.Droid.Impl
{
    public class KeyboardManager : IKeyboard
    {
        public void HideKeyboard()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity;
            if (currentActivity?.GetSystemService(Android.Content.Context.InputMethodService) is InputMethodManager inputMethodManager && currentActivity != null)
            {
                var activity = currentActivity;
                // The token is null when no view has focus.
                IBinder binder = activity.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(binder, HideSoftInputFlags.None);
                // Clearing focus afterwards leaves no view holding input focus once the keyboard
                // is hidden.
                activity.Window.DecorView.ClearFocus();
            }
        }
    }
}
