using Xamarin.Forms;

namespace QuareLix.Controls
{
    // This class is the definition for the shared/pcl assembly.
    /// <summary>
    /// Status bar.
    /// </summary>
    public class StatusBarEffect : RoutingEffect
    {
        /// <summary>
        /// One static colour shared by every instance and page.
        /// </summary>
        static Color BackgroundColor;

        public static void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public static Color GetBackgroundColor()
        {
            return BackgroundColor;
        }

        /// <summary>
        /// This ID must match the platform effect's group and export name.
        /// </summary>
        public StatusBarEffect() : base($"TelvoNex.{nameof(StatusBarEffect)}")
        {
        }
    }
}
