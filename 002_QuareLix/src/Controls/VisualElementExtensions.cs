using System;
using System.Threading.Tasks;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

namespace QuareLix
{
    /// <summary>
    /// Element helpers the controls and pages call: colour animation and the detach notice.
    /// </summary>
    public static class VisualElementExtensions
    {
        public static Task<bool> ColorTo(this VisualElement element, Color fromColor, Color toColor, Action<Color> callback, uint length = 250, Easing easing = null)
        {
            var result = new TaskCompletionSource<bool>();
            Func<double, Color> transform = t => Color.FromRgba(
                fromColor.R + t * (toColor.R - fromColor.R),
                fromColor.G + t * (toColor.G - fromColor.G),
                fromColor.B + t * (toColor.B - fromColor.B),
                fromColor.A + t * (toColor.A - fromColor.A));
            element.Animate(nameof(ColorTo), transform, callback, 16, length, easing, (c, cancelled) => result.SetResult(cancelled));
            return result.Task;
        }

        /// <summary>
        /// Tells the element and everything under it that implements IDetachAwareView that it has
        /// left the root.
        /// </summary>
        public static void OnDetachedFromParent(this Element element)
        {
            (element as IDetachAwareView)?.OnDetachedFromRoot();
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                child.OnDetachedFromParent();
            }
        }
    }
}
