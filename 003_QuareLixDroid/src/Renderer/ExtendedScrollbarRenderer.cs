/*
 * Renders ExScrollbarView as a native scroll view whose scrollbars follow the element's
 * ScrollBarVisibility. Once the element attaches, every property change on it reapplies that flag
 * to both scrollbars of the first native child.
 */
using Android.Content;
using Android.Runtime;
using QuareLix.Controls;
using System;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.ExScrollbarView), typeof(QuareLix.Droid.Renderer.ExtendedScrollbarRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class ExtendedScrollbarRenderer : ScrollViewRenderer
    {
        public ExtendedScrollbarRenderer(Context context) : base(context)
        {
        }

        public ExtendedScrollbarRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            // Subscribes only on a first attachment, when there is no previous element and a new
            // one exists.
            if (e.OldElement != null || Element == null) return;

            if (e.OldElement != null)
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;

            e.NewElement.PropertyChanged += OnElementPropertyChanged;
        }

        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Without a native child there is nothing to update. Any property change, not only the
            // visibility one, triggers this.
            if (ChildCount > 0)
            {
                var element = Element as ExScrollbarView;

                GetChildAt(0).HorizontalScrollBarEnabled = element.ScrollBarVisibility;
                GetChildAt(0).VerticalScrollBarEnabled = element.ScrollBarVisibility;
            }
        }
    }
}
