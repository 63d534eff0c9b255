/*
 * Adds a widget session API to a WebView without running any script or navigation itself. Each
 * public method raises a matching event, and subscribed handlers do the real work of injecting
 * script, navigating and reporting page state. Where nothing is subscribed, most calls do nothing.
 * Navigate reports that case by returning false.
 */
using System;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class WebviewClick2Call : WebView
    {
        /// <summary>
        /// StartSession inserts its argument text verbatim, so it must already be valid JavaScript
        /// argument syntax. For example, 'abc' with quotes yields OPLWidgetStart('abc');.
        /// </summary>
        private const string JsMethodStart = "OPLWidgetStart({0});";
        /// <summary>
        /// The script retries every 2000 ms until a global OPLWidget exists. It then registers an
        /// OnClose handler that branches on the 'Cancel' and 'Login' reasons.
        /// </summary>
        private const string CallbackObjectContent = @"
function SetupCallbacks()
{{
    if (OPLWidget === null || OPLWidget === undefined)
    {{
        setTimeout(SetupCallbacks, 2000);
        return;
    }}
    OPLWidget.OnClose(function(reason) {{ if (reason == 'Cancel') {{ {0}; }} else if (reason == 'Login') {{ {1}; }} }});
}}
setTimeout(SetupCallbacks, 2000);
";
        /// <summary>
        /// Cancel is 0 and Login is 1.
        /// </summary>
        public enum Click2CallCallbackType
        {
            Cancel = 0, Login
        }
        public string mBaseUrl;
        public delegate void CallbackReceivedDelegate(Click2CallCallbackType type);
        public event CallbackReceivedDelegate OnCallbackReceived;

        public delegate void InjectJsDelegate(string js);
        public event InjectJsDelegate OnInjectJs;

        public delegate void InjectCallbacksObjectDelegate(string content);
        public event InjectCallbacksObjectDelegate OnInjectCallbacksObject;

        public delegate void NavigateDelegate(string url);
        public event NavigateDelegate OnNavigateRequest;

        public event EventHandler<string> OnPageLoaded;

        public event EventHandler<string> OnExternalLinkReceived;

        public event EventHandler OnPageLoadingError;

        public event EventHandler OnCloseRequestReceived;

        public event EventHandler OnPermissionDenied;

        public void InjectJs(string js)
        {
            OnInjectJs?.Invoke(js);
        }

        public void InjectCallbacksObject()
        {
            OnInjectCallbacksObject?.Invoke(CallbackObjectContent);
        }

        /// <summary>
        /// Raises the event with null EventArgs, so handlers must not dereference it.
        /// </summary>
        public void PageLoadingError()
        {
            OnPageLoadingError?.Invoke(this, null);
        }

        public void CallbackReceived(Click2CallCallbackType type)
        {
            OnCallbackReceived?.Invoke(type);
        }

        /// <summary>
        /// Returns false without changing mBaseUrl when no handler is attached. Otherwise it stores
        /// the URL's host before raising the event. new Uri throws for a relative or malformed URL.
        /// </summary>
        public bool Navigate(string url)
        {
            if (OnNavigateRequest == null)
                return false;
            mBaseUrl = new Uri(url).Host;
            OnNavigateRequest(url);
            return true;
        }

        public void StartSession(string args)
        {
            var js = string.Format(JsMethodStart, args);
            InjectJs(js);
        }

        public void CallNavigated(string a = null)
        {
            OnPageLoaded?.Invoke(this, a);
        }

        public void RequestOpeningExternalLink(string url)
        {
            OnExternalLinkReceived?.Invoke(this, url);
        }

        public void RequestClose()
        {
            OnCloseRequestReceived?.Invoke(this, EventArgs.Empty);
        }

        public void RequestPermissionDenided()
        {
            OnPermissionDenied?.Invoke(this, EventArgs.Empty);
        }
    }
}
