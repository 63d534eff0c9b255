using Android.App;
using Android.Content;
using QuareLix.Droid.Impl;
using QuareLix.Utils.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(StoreManager))]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// Opens the app's page in the store, so the user can update.
    /// </summary>
    public class StoreManager : IStoreManager
    {
        public void GoToStore()
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + Application.Context.PackageName));
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
