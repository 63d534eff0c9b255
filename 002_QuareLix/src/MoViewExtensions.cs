/*
 * Wraps four Xamarin.Forms view animations (fade, layout, scale, translate) so that each call
 * first asks the service registered for IPlatformUtils whether animations are enabled. When they
 * are, it returns the Xamarin.Forms animation's own task. Otherwise it sets the final property
 * value at once and returns an already completed task, so callers can await both paths the same
 * way. No state is kept between calls.
 */
using System.Threading.Tasks;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using static Xamarin.Forms.ViewExtensions;

namespace QuareLix
{
    public static class MoViewExtensions
    {
        public static Task<bool> MoFadeTo(this VisualElement view, double opacity, uint length = 125U, Easing easing = null)
        {
            // The service is looked up on every call, so a change to the animation setting takes
            // effect on the next call.
            var platformUtils = DependencyService.Get<IPlatformUtils>();
            if (platformUtils.GetIsAnimationEnable())
            {
                return view.FadeTo(opacity, length, easing);
            }
            else
            {
                // Assigning Opacity directly gives the end state the fade would reach, with no
                // intermediate frames.
                view.Opacity = opacity;
                // An already completed task lets an await on this method continue at once.
                return Task.FromResult(true);
            }
        }

        public static Task<bool> MoLayoutTo(this VisualElement view, Rectangle bounds, uint length = 125U, Easing easing = null)
        {
            var platformUtils = DependencyService.Get<IPlatformUtils>();
            if (platformUtils.GetIsAnimationEnable())
            {
                return view.LayoutTo(bounds, length, easing);
            }
            else
            {
                // Layout applies the target bounds immediately instead of moving through
                // intermediate rectangles.
                view.Layout(bounds);
                return Task.FromResult(true);
            }
        }

        public static Task<bool> MoScaleTo(this VisualElement view, double scale, uint length = 125U, Easing easing = null)
        {
            var platformUtils = DependencyService.Get<IPlatformUtils>();
            if (platformUtils.GetIsAnimationEnable())
            {
                return view.ScaleTo(scale, length, easing);
            }
            else
            {
                view.Scale = scale;
                return Task.FromResult(true);
            }
        }
        public static Task<bool> MoTranslateTo(this VisualElement view, double x, double y, uint length = 125U, Easing easing = null)
        {
            var platformUtils = DependencyService.Get<IPlatformUtils>();
            if (platformUtils.GetIsAnimationEnable())
            {
                return view.TranslateTo(x, y, length, easing);
            }
            else
            {
                // Both translation offsets are set to their end values, matching where TranslateTo
                // would finish.
                view.TranslationX = x;
                view.TranslationY = y;
                return Task.FromResult(true);
            }
        }
    }
}
