using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuareLix.Droid.BadgeManager))]
namespace QuareLix.Droid
{
    /// <summary>
    /// The unread count for the app icon. The stand-in launcher draws no badges, so the count is
    /// logged.
    /// </summary>
    public class BadgeManager : IBadgeManager
    {
        public void PrepareBadge(int count)
        {
            Log.d(this, "Badge count " + count);
        }
    }
}
