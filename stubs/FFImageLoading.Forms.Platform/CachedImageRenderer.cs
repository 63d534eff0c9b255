// Stands in for FFImageLoading.Forms.Droid.CachedImageRenderer: its registration call at start.
// CachedImage is a Xamarin.Forms Image here, so the platform shows it as one and needs nothing more.
namespace FFImageLoading.Forms.Droid
{
    public class CachedImageRenderer
    {
        public static void Init()
        {
        }
    }
}
