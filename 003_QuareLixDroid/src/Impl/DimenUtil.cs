/*
 * Converts between physical pixels and density-scaled units by dividing or multiplying by the
 * display's Density factor. Instance overloads use the application context, and the static ones
 * take the caller's context. A static helper returns the status bar height in pixels.
 */
using Android.Content;
using QuareLix.Utils.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.DimenUtil))]
namespace QuareLix.Droid.Impl
{
    public class DimenUtil : IDimenUtil
    {
        private Context Ctx => Android.App.Application.Context;

        public double PxToScaled(double px)
        {
            return PxToScaled(Ctx, px);
        }

        public float PxToScaled(float px)
        {
            return PxToScaled(Ctx, px);
        }

        public static double PxToScaled(Context ctx, double px)
        {
            // With a density of 2.0, 50 px gives 25 scaled units; ScaledToPx reverses this,
            // turning 25 into 50.
            return px / ctx.Resources.DisplayMetrics.Density;
        }

        public static float PxToScaled(Context ctx, float px)
        {
            return px / ctx.Resources.DisplayMetrics.Density;
        }

        public double ScaledToPx(double scaled)
        {
            return ScaledToPx(Ctx, scaled);
        }

        public float ScaledToPx(float scaled)
        {
            return ScaledToPx(Ctx, scaled);
        }

        public static double ScaledToPx(Context ctx, double scaled)
        {
            return scaled * ctx.Resources.DisplayMetrics.Density;
        }

        public static float ScaledToPx(Context ctx, float scaled)
        {
            return scaled * ctx.Resources.DisplayMetrics.Density;
        }

        public float PixelMultiplier()
        {
            return Ctx.Resources.DisplayMetrics.Density;
        }

        public static double RetrieveStatusbarHeight(Context ctx)
        {
            // GetIdentifier returns 0 when the system resource is not found, which selects the
            // fallback below.
            var resourceId = ctx.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                return ctx.Resources.GetDimensionPixelSize(resourceId);
            }

            // Falls back to 25 scaled units converted to pixels, e.g. 75 px at density 3.0.
            return ScaledToPx(ctx, 25f);
        }
    }
}
