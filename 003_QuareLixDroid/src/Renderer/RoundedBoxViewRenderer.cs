/*
 * Draws a RoundedBoxView as a plain Android view whose background is a rounded, filled
 * GradientDrawable. A native view is created only when none exists. The drawable is rebuilt from
 * the element on attach and whenever Color or CornerRadius changes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using QuareLix.Controls;
using QuareLix.Droid.Impl;
using QuareLix.Utils;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.RoundedBoxView), typeof(QuareLix.Droid.Renderer.RoundedBoxViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class RoundedBoxViewRenderer : ViewRenderer<RoundedBoxView, Android.Views.View>
    {
        public RoundedBoxViewRenderer(Context context) : base(context){}

        protected override void OnElementChanged(ElementChangedEventArgs<RoundedBoxView> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                var view = new Android.Views.View(Context);
                SetNativeControl(view);
            }

            SetAttributies();
        }

        /// <summary>
        /// Builds a new drawable on each call rather than changing the old one, and converts the
        /// corner radius through DimenUtil.ScaledToPx before use. Does nothing without both a
        /// control and an element.
        /// </summary>
        void SetAttributies()
        {
            if (Control != null && Element != null)
            {
                GradientDrawable backgroundGradient = new GradientDrawable();

                //set corner radius
                backgroundGradient.SetCornerRadius(DimenUtil.ScaledToPx(this.Context, (float)Element.CornerRadius));

                //set background color
                backgroundGradient.SetColor(Element.Color.ToAndroid());

                Control.SetBackground(backgroundGradient);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // These two properties are handled only here and are not passed to the base
                // renderer.
                case "Color":
                case "CornerRadius":
                    SetAttributies();
                    break;
                default:
                    base.OnElementPropertyChanged(sender, e);
                    break;
            }
        }
    }
}
