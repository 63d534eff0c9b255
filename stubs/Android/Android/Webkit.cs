// Stand-in for Mono.Android's Android.Webkit namespace. No page is loaded on this machine: the web
// view keeps its settings, bridges and last URL; MimeTypeMap maps the common file extensions.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Webkit
{
    public partial interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public partial interface IValueCallback { }

    public enum ClientError { Unknown = -1 }

    public partial class WebResourceError : Java.Lang.Object { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public partial class MimeTypeMap : Java.Lang.Object
    {
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["pdf"] = "application/pdf", ["txt"] = "text/plain", ["html"] = "text/html", ["htm"] = "text/html",
            ["png"] = "image/png", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["gif"] = "image/gif",
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public static string GetFileExtensionFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return string.Empty;
            var path = url.Split('#')[0].Split('?')[0];
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var dot = name.LastIndexOf('.');
            return dot >= 0 ? name.Substring(dot + 1) : string.Empty;
        }

        public string GetMimeTypeFromExtension(string extension) => extension != null && Types.TryGetValue(extension, out var t) ? t : null;
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptEnabled { get; set; }
    }

    public partial class WebView : Android.Widget.AbsoluteLayout
    {
        readonly Dictionary<string, Java.Lang.Object> _bridges = new Dictionary<string, Java.Lang.Object>();
        WebViewClient _client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => _bridges[interfaceName] = obj;
        /// <summary>
        /// Runs nothing and never calls resultCallback in this stub; on Android the callback gets
        /// the script's result.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback) { }
        // The page "loads" at once: the client hears it finished, as on a phone.
        public void LoadUrl(string url)
        {
            Url = url;
            Android.App.MainThread.Post(() => _client?.OnPageFinished(this, url));
        }
        public void SetWebViewClient(WebViewClient client) => _client = client;
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }
}
