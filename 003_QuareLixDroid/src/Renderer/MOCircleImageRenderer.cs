/*
 * Draws an MOCircleImage, a Forms Image, clipped to a circle centered in the view, with an
 * optional fill and border. DrawChild clips the canvas to the circle and fills it with FillColor.
 * The base renderer then draws the image inside that clip, the clip is removed, and the border is
 * stroked along the same circle. On API levels below 21 the view is switched to a software layer
 * when it is first attached. Changes to the border color, border thickness or fill color only
 * invalidate the view, because every draw reads those values again.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using QuareLix.Utils;
using QuareLix.Droid.Renderer;
using Xamarin.Forms.Internals;
using QuareLix.Controls;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.MOCircleImage), typeof(QuareLix.Droid.Renderer.MOCircleImageRenderer))]
namespace QuareLix.Droid.Renderer
{
    /// <summary>
    /// Preserve keeps all members from being removed by the Xamarin linker.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class MOCircleImageRenderer : ImageRenderer
    {
        public MOCircleImageRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            // OldElement is null only on the first attach, so the layer type is set once.
            if (e.OldElement == null)
            {
                if ((int)Android.OS.Build.VERSION.SdkInt < 21)
                    this.SetLayerType(Android.Views.LayerType.Software, null);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(sender, args);
            if (args.PropertyName == MOCircleImage.BorderColorProperty.PropertyName ||
                args.PropertyName == MOCircleImage.BorderThicknessProperty.PropertyName ||
                args.PropertyName == MOCircleImage.FillColorProperty.PropertyName)
                    this.Invalidate();
        }

        protected override bool DrawChild(global::Android.Graphics.Canvas canvas, global::Android.Views.View child, long drawingTime)
        {
            try
            {
                // This uses integer arithmetic on the smaller side. For example, a 200 x 150 view
                // gives a radius of 75.
                var radius = Math.Min(Width, Height) / 2;
                var strokeWidth = ((MOCircleImage)Element).BorderThickness;
                var strokenOffset = 0;

                if (strokeWidth > 0)
                {
                    var density = global::Android.App.Application.Context.Resources.DisplayMetrics.Density;
                    // For example, a BorderThickness of 2 at density 3 gives ceil(6.5) = 7 px.
                    strokenOffset = (int)Math.Ceiling(strokeWidth * density + 0.5f);
                }
                // The radius shrinks by half the offset, using integer division. For example, 7 /
                // 2 = 3, so 75 becomes 72 and leaves room for the border inside the view.
                radius -= strokenOffset / 2;

                var path = new global::Android.Graphics.Path();
                path.AddCircle(Width / 2.0f, Height / 2.0f, (float)radius, global::Android.Graphics.Path.Direction.Ccw);

                // Save and Restore bracket the clip, so the border drawn afterwards is not clipped
                // to the circle.
                canvas.Save();
                canvas.ClipPath(path);

                var paint = new global::Android.Graphics.Paint();
                paint.AntiAlias = true;
                paint.SetStyle(global::Android.Graphics.Paint.Style.Fill);
                paint.Color = ((MOCircleImage)Element).FillColor.ToAndroid();
                canvas.DrawPath(path, paint);

                // The base renderer draws the image itself, limited to the circular clip and above
                // the fill.
                var ret = base.DrawChild(canvas, child, drawingTime);
                canvas.Restore();

                var borderPath = new global::Android.Graphics.Path();
                borderPath.AddCircle(Width / 2.0f, Height / 2.0f, (float)radius, global::Android.Graphics.Path.Direction.Ccw);

                // The border is stroked on the same circle after the clip is removed, so half of
                // the stroke lies outside the image edge.
                if (strokeWidth > 0)
                {
                    paint = new global::Android.Graphics.Paint();
                    paint.AntiAlias = true;
                    paint.StrokeWidth = strokeWidth;
                    paint.SetStyle(global::Android.Graphics.Paint.Style.Stroke);
                    paint.Color = ((MOCircleImage)Element).BorderColor.ToAndroid();
                    canvas.DrawPath(borderPath, paint);
                }

                return ret;
            }
            catch (Exception e)
            {
                // Any failure is logged, and the child is then drawn by the base renderer without
                // the circle.
                QuareLix.Utils.Log.d(this, "Unable to create circle image: " + e);
            }
            return base.DrawChild(canvas, child, drawingTime);

        }
    }
}
