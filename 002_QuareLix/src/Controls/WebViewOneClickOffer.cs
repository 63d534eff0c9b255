/*
 * Wraps a Xamarin.Forms WebView so that shared code and whatever subscribes to its events can
 * exchange calls. Each method only raises its matching event, and nothing happens when no handler
 * is attached. Requests going into the page, such as script injection, navigation and callback
 * objects, become events for a subscriber to carry out. Reports coming from the page, such as
 * readiness, purchase, SMS, back state, load results and external links, are passed on the same
 * way. BaseUrl is the only state the control keeps.
 */
using System;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class WebViewOneClickOffer : WebView
    {
        private const string JsMethodStartSurvey = "startSurvey({0});";
        private const string JsMethodGoBack = "oneClickBack();";

        public event InjectJsDelegate OnInjectJs;
        public event InjectCallbacksObjectDelegate OnInjectCallbacksObject;
        public event InjectCallbacksObjectDelegate OnInjectQuestionnaireCallbacksObject;

        public event NavigateDelegate OnNavigateRequest;
        public event GoBackDelegate OnGoBackReceived;
        public event ResultDelegate OnBuyClicked;
        public event ResultDelegate OnSendSmsClicked;

        public event IsReadyCalledDelegate IsReadyCalled;
        public event EventHandler<string> OnPageLoaded;
        public event EventHandler<string> OnExternalLinkReceived;
        public event EventHandler OnPageLoadingError;

        public string BaseUrl { get; set; }

        internal void InjectCallbacksObject(string callbacks)
        {
            OnInjectCallbacksObject?.Invoke(callbacks);
        }

        internal void InjectQuestionnaireCallbacksObject(string callbacks)
        {
            OnInjectQuestionnaireCallbacksObject?.Invoke(callbacks);
        }

        public void InjectJs(string js)
        {
            OnInjectJs?.Invoke(js);
        }

        public void PageLoadingError()
        {
            // Raises the event with null event arguments, so handlers must not read them.
            OnPageLoadingError?.Invoke(this, null);
        }

        /// <summary>
        /// Returns false and leaves BaseUrl unchanged when nothing handles navigation. Otherwise
        /// BaseUrl keeps only the host, with no scheme, path or query. new Uri throws on a relative
        /// or malformed url before the event is raised.
        /// </summary>
        public bool Navigate(string url)
        {
            if (OnNavigateRequest == null)
                return false;

            BaseUrl = new Uri(url).Host;
            OnNavigateRequest(url);
            
            return true;
        }

        public void GoBackStateReceived(bool backHome)
        {
            OnGoBackReceived?.Invoke(backHome);
        }

        public void BuyClicked(string result)
        {
            OnBuyClicked?.Invoke(result);
        }

        public void SendSmsClicked(string result)
        {
            OnSendSmsClicked?.Invoke(result);
        }

        public void IsReady()
        {
            IsReadyCalled?.Invoke();
        }

        public void GoBackClicked()
        {
            // Sends the constant script straight through the injection event, which has the same
            // effect as calling InjectJs.
            OnInjectJs?.Invoke(JsMethodGoBack);
        }

        public void CallNavigated(string url = null)
        {
            OnPageLoaded?.Invoke(this, url);
        }

        public void RequestOpeningExternalLink(string url)
        {
            OnExternalLinkReceived?.Invoke(this, url);
        }

        /// <summary>
        /// args goes unescaped inside the parentheses, so it must already be valid JavaScript
        /// argument text: "1, 'a'" yields "startSurvey(1, 'a');". Braces in args are safe because
        /// only the constant is used as the format string.
        /// </summary>
        public void StartSurvey(string args)
        {
            var js = string.Format(JsMethodStartSurvey, args);
            InjectJs(js);
        }

        public delegate void InjectJsDelegate(string js);
        public delegate void InjectCallbacksObjectDelegate(string content);
        public delegate void NavigateDelegate(string url);
        public delegate void GoBackDelegate(bool backHome);
        public delegate void ResultDelegate(string result);
        public delegate void IsReadyCalledDelegate();
    }
}
