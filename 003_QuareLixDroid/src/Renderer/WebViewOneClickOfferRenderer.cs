/*
 * Hosts the one-click offer page in a native Android WebView and connects it to the
 * WebViewOneClickOffer element in both directions. The element asks the renderer, through events,
 * to run JavaScript or navigate. The page calls back into C# through a Java object exposed as
 * AndroidCallback, whose methods hand off to the main thread before notifying the element. A
 * custom WebViewClient keeps navigation under the element's base URL in place and hands other
 * links, and PDFs, to the element.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using QuareLix.Controls;
using System;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Logger = QuareLix.Utils.Log;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.WebViewOneClickOffer), typeof(QuareLix.Droid.Renderer.WebViewOneClickOfferRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class WebViewOneClickOfferRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<QuareLix.Controls.WebViewOneClickOffer, Android.Webkit.WebView>
    {
        /// <summary>
        /// Name under which page scripts see the callback object; the injected snippets call it by
        /// this name.
        /// </summary>
        private const string CallbackName = "AndroidCallback";

        public WebViewOneClickOfferRenderer(Android.Content.Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebViewOneClickOffer> e)
        {
            base.OnElementChanged(e);

            // Nothing is wired when the element is being removed.
            if (e.NewElement == null) return;

            if (Control == null)
            {
                var webview = new Android.Webkit.WebView(Android.App.Application.Context);
                webview.Settings.DomStorageEnabled = true;


                if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                {
                    webview.SetLayerType(LayerType.Hardware, null);
                }
                else
                {
                    webview.SetLayerType(LayerType.Software, null);
                }

                webview.LayoutParameters = new Android.Views.ViewGroup.MarginLayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);

                SetNativeControl(webview);
            }

            // Handlers are attached after the native control exists, because they use Control.
            Element.OnInjectJs += InjectJs;

            Element.OnInjectCallbacksObject += InjectCallbacks;
            Element.OnInjectQuestionnaireCallbacksObject += InjectQuestionnaireCallbacks;
            Element.OnNavigateRequest += (url) =>
            {
                Control.LoadUrl(url);
            };


            Control.Settings.JavaScriptEnabled = true;
            // Page scripts reach JsOneClickOfferInterface as window.AndroidCallback; JavaScript is
            // enabled just before so the object is usable.
            Control.AddJavascriptInterface(new JsOneClickOfferInterface(Element), CallbackName);
            Control.SetWebViewClient(new WebViewOneClickOfferClient(Element));
        }

        void InjectCallbacks(string content)
        {
            // content is a format string whose {0}, {1} and {2} receive the go-back, buy and ready
            // calls, so {0} becomes AndroidCallback.OnGoBack(backHome). backHome and resultJson
            // must be variables in scope where the template places them.
            InjectJs(string.Format(content, $"{CallbackName}.OnGoBack(backHome)", $"{CallbackName}.OnBuyClicked(resultJson)", $"{CallbackName}.OnReadyCalled()"));
        }

        void InjectQuestionnaireCallbacks(string content)
        {
            // Same scheme for the questionnaire page: {0} gets the ready call and {1} gets the
            // send-SMS call.
            InjectJs(string.Format(content, $"{CallbackName}.OnReadyCalled()", $"{CallbackName}.OnSendSmsClicked(resultJson)"));
        }

        void InjectJs(string js)
        {
            Logger.d(this, $"Injecting js: {js}");

            // EvaluateJavascript exists from KitKat on; older versions run the script by loading
            // it as a javascript: URL.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                Control?.EvaluateJavascript(js, null);
            }
            else
            {
                js = "javascript:" + js;
                Control?.LoadUrl(js);
            }
        }

        void NavigateTo(string url) => Control.LoadUrl(url);
    }

    /// <summary>
    /// Page scripts can call only the methods marked Export and JavascriptInterface. These run on a
    /// WebView background thread, so each one posts its work to the main thread before it touches
    /// the element.
    /// </summary>
    public class JsOneClickOfferInterface : Java.Lang.Object
    {
        private QuareLix.Controls.WebViewOneClickOffer _element;

        public JsOneClickOfferInterface(QuareLix.Controls.WebViewOneClickOffer element)
        {
            _element = element;
        }

        [Java.Interop.Export]
        [Android.Webkit.JavascriptInterface()]
        public void OnGoBack(bool backHome)
        {
            try
            {
                // Exceptions thrown while posting are swallowed. Exceptions thrown inside the
                // posted action happen later on the main thread and are not caught here.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
               {
                   _element?.GoBackStateReceived(backHome);
               });
            }
            catch (System.Exception)
            {
            }
        }

        [Java.Interop.Export]
        [Android.Webkit.JavascriptInterface()]
        public void OnBuyClicked(string result)
        {
            try
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
               {
                   _element?.BuyClicked(result);
               });
            }
            catch (System.Exception) { }
        }

        [Java.Interop.Export]
        [Android.Webkit.JavascriptInterface()]
        public void OnSendSmsClicked(string result)
        {
            try
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    _element?.SendSmsClicked(result);
                });
            }
            catch (System.Exception x)
            {
                Logger.e(this, "Something wrong while getting information from WebView", x);
            }
        }

        [Java.Interop.Export]
        [Android.Webkit.JavascriptInterface()]
        public void OnReadyCalled()
        {
            try
            {
                Logger.d(this, "OnReadyCalled");

                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    _element?.IsReady();
                });
            }
            catch (System.Exception) { }
        }
    }

    public class WebViewOneClickOfferClient : Android.Webkit.WebViewClient
    {
        private readonly QuareLix.Controls.WebViewOneClickOffer _webView;

        public WebViewOneClickOfferClient(QuareLix.Controls.WebViewOneClickOffer element)
        {
            _webView = element;
        }

        public override void OnReceivedError(Android.Webkit.WebView view, Android.Webkit.ClientError errorCode, string description, string failingUrl)
        {
            _webView?.PageLoadingError();
        }

        public override void OnReceivedError(Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request, Android.Webkit.WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            _webView?.PageLoadingError();
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _webView?.CallNavigated(url);
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {
            // Unlike the request overload below, this overload compares case-sensitively and has
            // no PDF rule.
            if (url.StartsWith("javascript") ||
                url.StartsWith(_webView?.BaseUrl))
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }

            // Returning true stops the WebView from loading the link; the element decides how to
            // open it.
            _webView?.RequestOpeningExternalLink(url);
            return true;
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request)
        {
            // The checks ignore case, and an external link receives the URL in its original form.
            var url = request.Url.ToString();
            // PDF links are checked first, so even a PDF under the base URL opens externally.
            if (url.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                _webView?.RequestOpeningExternalLink(url);
                return true;
            }
            else if (url.StartsWith("javascript", StringComparison.OrdinalIgnoreCase) || url.StartsWith(_webView?.BaseUrl, StringComparison.OrdinalIgnoreCase) || request.Url.Host?.StartsWith(_webView?.BaseUrl, StringComparison.OrdinalIgnoreCase) == true)
            {
                // Loads in place when the URL or its host starts with the base URL. The host check
                // matches when BaseUrl is a bare host name such as example.com.
                return base.ShouldOverrideUrlLoading(view, request);
            }

            _webView?.RequestOpeningExternalLink(url);
            return true;
        }
    }
}
