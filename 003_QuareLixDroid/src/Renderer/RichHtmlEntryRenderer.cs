/*
 * Shows a label's text as HTML, converted by HtmlTagHandler.FromHtml into spannable text. The
 * conversion runs when the renderer attaches with non-empty text, whenever Text changes and after
 * each app theme change. In all three cases the spans are rebuilt from the current text.
 */
using Android.Content;
using Android.Widget;
using QuareLix.Controls;
using QuareLix.Droid.Util;
using System.ComponentModel;
using Java.Lang;
using Xamarin.Forms.Platform.Android;
using Console = System.Console;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.RichHtmlLabel), typeof(QuareLix.Droid.Renderer.RichHtmlEntryRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class RichHtmlEntryRenderer : LabelRenderer
    {
        public RichHtmlEntryRenderer(Context context) : base(context)
        {
            // This subscription is removed in Dispose; the
            // handler checks Element because it can fire after detach.
            App.OnCurrentThemeChangedEvent += OnThemeChanged;
        }

        private void OnThemeChanged()
        {
            if (Element != null)
            {
                Control?.SetText(HtmlTagHandler.FromHtml(Element.Text), TextView.BufferType.Spannable);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                App.OnCurrentThemeChangedEvent -= OnThemeChanged;
            }
            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);
            // Null or empty text skips the conversion and leaves the base renderer's output in
            // place.
            if (Control != null && e.NewElement != null && !string.IsNullOrEmpty(e.NewElement.Text))
            {
                Control.SetText(HtmlTagHandler.FromHtml(e.NewElement.Text), TextView.BufferType.Spannable);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Text is handled here without calling the base, so the base does not write the plain
            // string over the converted spans on this path; every other property goes to the base.
            if (e.PropertyName == "Text")
            {
                Control.SetText(HtmlTagHandler.FromHtml(Element.Text), TextView.BufferType.Spannable);
            }
            else
            {
                base.OnElementPropertyChanged(sender, e);
            }
        }


    }
}
