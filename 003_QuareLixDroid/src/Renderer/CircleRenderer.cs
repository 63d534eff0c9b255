/*
 * Draws a Circle element as a plain Android View whose background is a GradientDrawable. The
 * drawable is filled with Element.Color, and its corners are rounded by Element.CornerRadius
 * converted to pixels through DimenUtil.ScaledToPx. It is built when an element is attached and
 * rebuilt whenever Color or CornerRadius changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Gms.Common;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Java.Security;
using QuareLix.Controls;
using QuareLix.Droid.Impl;
using QuareLix.Droid.Renderer;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.Circle), typeof(QuareLix.Droid.Renderer.CircleRenderer))]
namespace QuareLix.Droid.Renderer
{
    using View = Android.Views.View;
    public class CircleRenderer : ViewRenderer<Circle, View>
    {
        public CircleRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Circle> e)
        {
            base.OnElementChanged(e);

            // The native View is created once and kept across element changes.
            if (Control == null)
            {
                var view = new View(Context);
                SetNativeControl(view);
            }

            SetAttributies();
        }

        private void SetAttributies()
        {
            // Nothing is drawn until both the native view and an element exist. A detach with a
            // null element leaves the old background in place.
            if (this.Control != null && this.Element != null)
            {
                float radius = DimenUtil.ScaledToPx(Context, (float)Element.CornerRadius);
                int color = Element.Color.ToAndroid();

                // A new drawable replaces the background on every call, so no state carries over
                // from earlier colors or radii.
                GradientDrawable drawable = new GradientDrawable();

                drawable.SetCornerRadius(radius);
                drawable.SetColor(color);

                Control.SetBackground(drawable);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            // Only these two property names trigger a rebuild, and they are not forwarded to the
            // base renderer.
            if (propertyName == "Color" || propertyName == "CornerRadius")
            {
                SetAttributies();
            }
            else
            {
                base.OnElementPropertyChanged(sender, e);
            }
        }
    }
}
