/*
 * Short awaited touch-feedback effects for Xamarin.Forms elements: a label colour flash, and two
 * press effects that move the view's anchor near its centre, call MoScaleTo down and then back to
 * 1, and restore the anchor.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    public static class AnimationHelper
    {
        public static async Task AnimateLabelColor(Label lbl, Color color)
        {
            // The original colour is kept so the flash reverts to it after 50 ms, followed by a
            // further 50 ms pause before the task completes.
            Color baseColor = lbl.TextColor;
            lbl.TextColor = color;
            await Task.Delay(50);
            lbl.TextColor = baseColor;
            await Task.Delay(50);
        }
        
        public static async Task AnimateTouch(View view)
        {
            double anchX = view.AnchorX;
            double anchY = view.AnchorY;
            // AnchorX/AnchorY are the pivot Xamarin.Forms scales around; the caller's values are
            // put back at the end.
            view.AnchorX = 0.48d;
            view.AnchorY = 0.48d;

            await view.MoScaleTo(0.8, 50, Easing.Linear);
            await Task.Delay(30);
            await view.MoScaleTo(1, 50, Easing.Linear);
            await Task.Delay(20);

            view.AnchorX = anchX;
            view.AnchorY = anchY;
        }

        public static async Task AnimateTouchLight(View view)
        {
            double anchX = view.AnchorX;
            double anchY = view.AnchorY;
            view.AnchorX = 0.48;
            view.AnchorY = 0.48;

            // This is the same sequence as AnimateTouch with a smaller dip (0.95 against 0.8) and
            // different pauses.
            await view.MoScaleTo(0.95, 50, Easing.Linear);
            await Task.Delay(50);
            await view.MoScaleTo(1, 50, Easing.Linear);
            await Task.Delay(15);

            view.AnchorX = anchX;
            view.AnchorY = anchY;
        }
    }
}
