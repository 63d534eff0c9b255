/*
 * Adds a bindable Content string to WebView so HTML can be supplied through data binding instead
 * of a Source object.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOBindableWebView : WebView
    {
        public static readonly BindableProperty ContentProperty =
                    BindableProperty.Create(
                        propertyName: "Content",
                        returnType: typeof(string),
                        declaringType: typeof(MOBindableWebView),
                        defaultValue: default(string),
                        propertyChanged: OnContentPropertyChanged);

        public string Content
        {
            get => (string)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        /// <summary>
        /// Runs only when the value actually changes. It replaces Source with a new
        /// HtmlWebViewSource, so any page loaded earlier is discarded.
        /// </summary>
        static void OnContentPropertyChanged(BindableObject sender, object oldValue, object newValue)
        {
            var webView = (MOBindableWebView)sender;
            var content = (string)newValue;
            webView.Source = new HtmlWebViewSource() { Html = content };
        }
    }
}
