/*
 * Replaces the Android renderer for every Xamarin.Forms ScrollView with a subclass that adds only
 * constructors.
 */
using Android.Content;
using Android.Runtime;
using QuareLix.Controls;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ScrollView), typeof(QuareLix.Droid.Renderer.ScrollViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class ScrollViewRenderer : Xamarin.Forms.Platform.Android.ScrollViewRenderer
    {
        public ScrollViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Ignores the Java handle and builds the renderer on the application context.
        /// </summary>
        public ScrollViewRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(Android.App.Application.Context)
        {
        }
    }
}
