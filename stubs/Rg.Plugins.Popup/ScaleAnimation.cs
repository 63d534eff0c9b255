// Stands in for Rg.Plugins.Popup.Animations.ScaleAnimation: the settings of a popup's scale and
// fade animation, as the XAML gives them (nothing is drawn here, so nothing plays them).
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    public class ScaleAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
    }

    public enum MoveAnimationOptions
    {
        Center,
    }
}
