/*
 * Keeps the native Android WebView's background color in step with the Forms element's
 * BackgroundColor, both when the control is created and whenever that property changes.
 */
using Xamarin.Forms;
using QuareLix.Controls;
using QuareLix.Droid;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.MOBindableWebView), typeof(QuareLix.Droid.Renderer.MOBindableWebViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class MOBindableWebViewRenderer : Xamarin.Forms.Platform.Android.WebViewRenderer
    {
        public MOBindableWebViewRenderer(Android.Content.Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            // Skips the color when no native control exists.
            if (Control != null)
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Listen for BackgroundColor changes and set background color for Android WebView accordingly
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }
    }
}
