// Stands in for ImageCircle.Forms.Plugin.Droid.ImageCircleRenderer: its registration call at
// start. The app draws its round images with its own MOCircleImage, so nothing more is needed.
namespace ImageCircle.Forms.Plugin.Droid
{
    public class ImageCircleRenderer
    {
        public static void Init()
        {
        }
    }
}
