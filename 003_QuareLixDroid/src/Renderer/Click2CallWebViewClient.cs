/*
 * Routes navigation inside the click-to-call web view. Pages under the element's base URL and
 * javascript URLs load in place, tel: links dial through IDialer and close the view, and any other
 * link is handed to the element to open externally. Load errors and finished pages are reported
 * back to the WebviewClick2Call element.
 */
using Android.Net;
using Android.Runtime;
using Android.Webkit;
using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System;
using Xamarin.Forms;

namespace QuareLix.Droid.Renderer
{
    using WebView = Android.Webkit.WebView;
    public class Click2CallWebViewClient : WebViewClient
    {

        private readonly WebviewClick2Call _elementC2C;

        public Click2CallWebViewClient(WebviewClick2Call element)
        {
            _elementC2C = element;
        }

        public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {
            _elementC2C?.PageLoadingError();
        }

        public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            _elementC2C?.PageLoadingError();
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _elementC2C?.CallNavigated(url);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            var baseUrl = _elementC2C?.mBaseUrl;
            // Returning the base result lets the WebView load the URL itself; returning true means
            // this code has handled it.
            if (url.StartsWith("javascript") || (baseUrl != null && url.StartsWith(baseUrl)))
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }
            else if (url.StartsWith("tel:", StringComparison.InvariantCulture))
            {
                // Strips the scheme before dialing, so tel:123 is dialed as 123.
                DependencyService.Get<IDialer>().Dial(url.Replace("tel:", ""));
                _elementC2C?.RequestClose();
                return true;
            }
            _elementC2C?.RequestOpeningExternalLink(url);
            return true;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            var url = request.Url.ToString();
            // The request overload reuses the string logic so both Android callbacks behave the
            // same.
            return this.ShouldOverrideUrlLoading(view, url);
        }
    }
}
