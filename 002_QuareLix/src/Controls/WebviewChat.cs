namespace QuareLix.Controls
{
    using System;
    using QuareLix.ViewModel.CommonModel;
    using Xamarin.Forms;

    /// <summary>
    /// Webview chat.
    /// </summary>
    public class WebviewChat : WebView
    {

        #region JS
        /// <summary>
        /// Javascript to close the chat.
        /// </summary>
        private const string JsMethodCloseSession = "OPLWidget.CloseChatView();";

        /// <summary>
        /// Javascript to display the survey.
        /// </summary>
        private const string JsMethodDisplaySurvey = "OPLWidget.NextStepChatView();";

        /// <summary>
        /// Javascript to get the current state.
        /// </summary>
        private const string JsMethodGetCurrentState = "OPLInjected.CurrentState();";

        /// <summary>
        /// Javascript to get the next state.
        /// </summary>
        private const string JsMethodGetNextState = "OPLInjected.NextState();";

        /// <summary>
        /// JS to get the current state.
        /// </summary>
        public const string JsInternalMethodCurrentState = "OPLWidget.GetCurrentStage().current";

        /// <summary>
        /// Js to get the next state.
        /// </summary>
        public const string JsInternalMethodNextState = "OPLWidget.GetCurrentStage().next";

        /// <summary>
        /// Start session.
        /// </summary>
        private const string JsMethodStart = "OPLWidgetStart({0});";

        /// <summary>
		/// Callbacks object content.
		/// </summary>
		private const string CallbackObjectContent = "\r\nOPLInjected = \r\n{{\r\n\tCurrentState : function() {{ {2}; }}, \r\n\tNextState : function() {{ {3}; }} \r\n}};\r\nfunction SetupCallbacks()\r\n{{\r\n\tif (OPLWidget === null || OPLWidget === undefined)\r\n\t{{\r\n\t\tsetTimeout(SetupCallbacks, 2000);\r\n        return;\r\n\t}}\r\n\tOPLWidget.OnClose(function() {{ {0}; }});\r\n\tOPLWidget.OnMessageReceived(function() {{ {1}; }});\r\n}}\r\nsetTimeout(SetupCallbacks, 2000);\r\n";
        #endregion JS

        /// <summary>
        /// Chat callback type.
        /// </summary>
        public enum ChatCallbackType
        {
            Finished, MessageSent
        }

        /// <summary>
        /// Chat state.
        /// </summary>
        public enum ChatState
        {
            Chat, Save, Survey
        }

        /// <summary>
        /// Callback received delegate.
        /// </summary>
        public delegate void CallbackReceivedDelegate(ChatCallbackType type);

        /// <summary>
        /// Inject js delegate.
        /// </summary>
        public delegate void InjectJsDelegate(string js);

        /// <summary>
        /// Inject callbacks object delegate.
        /// </summary>
        public delegate void InjectCallbacksObjectDelegate(string content);

        /// <summary>
        /// Navigate delegate.
        /// </summary>
        public delegate void NavigateDelegate(string url);

        /// <summary>
        /// Chat state delegate.
        /// </summary>
        public delegate void ChatStateDelegate(ChatState? state);

        /// <summary>
        /// The m base url.
        /// </summary>
        public string mBaseUrl;

        /// <summary>
        /// Occurs when on callback received.
        /// </summary>
        public event CallbackReceivedDelegate OnCallbackReceived;

        /// <summary>
        /// Occurs when on inject js.
        /// </summary>
        public event InjectJsDelegate OnInjectJs;

        /// <summary>
        /// Occurs when on inject callbacks object.
        /// </summary>
        public event InjectCallbacksObjectDelegate OnInjectCallbacksObject;

        /// <summary>
        /// Occurs when on navigate request.
        /// </summary>
        public event NavigateDelegate OnNavigateRequest;

        /// <summary>
        /// Occurs when on current chat state received.
        /// </summary>
        public event ChatStateDelegate OnCurrentChatStateReceived;

        /// <summary>
        /// Occurs when on next chat state received.
        /// </summary>
        public event ChatStateDelegate OnNextChatStateReceived;

        /// <summary>
        /// Occurs when on page loaded.
        /// </summary>
        public event EventHandler<string> OnPageLoaded;

        /// <summary>
        /// Occurs when on external link received.
        /// </summary>
        public event EventHandler<string> OnExternalLinkReceived;

        /// <summary>
        /// Occurs when on PageLoading error.
        /// </summary>
        public event EventHandler OnPageLoadingError;

        /// <summary>
        /// Injects js.
        /// </summary>
        /// <param name="js">Js.</param>
        public void InjectJs(String js)
        {
            // The script is not run here. It is handed to OnInjectJs subscribers, and with none
            // attached the call does nothing.
            OnInjectJs?.Invoke(js);
        }

        /// <summary>
        /// Injects the callbacks object.
        /// </summary>
        public void InjectCallbacksObject()
        {
            // The content is a composite format string and is passed unformatted. The subscriber
            // fills {0} (the OnClose body), {1} (the OnMessageReceived body), {2} (the
            // OPLInjected.CurrentState body) and {3} (the NextState body), and formatting turns
            // each doubled brace into a single one. The script polls every 2000 ms until OPLWidget
            // is defined, then registers the close and message callbacks.
            OnInjectCallbacksObject?.Invoke(CallbackObjectContent);
        }

        /// <summary>
        /// Pages the loading error.
        /// </summary>
        public void PageLoadingError()
        {
            // Subscribers receive null event args.
            OnPageLoadingError?.Invoke(this, null);
        }

        /// <summary>
        /// Callbacks received.
        /// </summary>
        /// <param name="type">Type.</param>
        public void CallbackReceived(ChatCallbackType type)
        {
            OnCallbackReceived?.Invoke(type);
        }

        /// <summary>
        /// Currents the chat state received.
        /// </summary>
        /// <param name="state">State.</param>
        public void CurrentChatStateReceived(ChatState? state)
        {
            // A null state is passed on unchanged, so handlers must accept it.
            OnCurrentChatStateReceived?.Invoke(state);
        }

        /// <summary>
        /// Nexts the chat state received.
        /// </summary>
        /// <param name="state">State.</param>
        public void NextChatStateReceived(ChatState? state)
        {
            OnNextChatStateReceived?.Invoke(state);
        }

        /// <summary>
        /// Navigate to the specified chat url.
        /// </summary>
        /// <param name="url">Chat url info.</param>
        public bool Navigate(ChatUrlInfo url)
        {
            // Without a navigation subscriber nothing happens: mBaseUrl keeps its previous value
            // and false is returned.
            if (OnNavigateRequest == null)
            {
                return false;
            }
            // Only the host of BaseUrl is kept. new Uri throws for a null or relative BaseUrl,
            // before any navigation is requested.
            mBaseUrl = new Uri(url.BaseUrl).Host;
            OnNavigateRequest(url.Url);
            return true;
        }

        /// <summary>
        /// Closes the chat session.
        /// </summary>
        public void CloseChatSession()
        {
            InjectJs(JsMethodCloseSession);
        }

        /// <summary>
        /// Displays the survey.
        /// </summary>
        public void DisplaySurvey()
        {
            InjectJs(JsMethodDisplaySurvey);
        }

        /// <summary>
        /// Gets the current chat state.
        /// </summary>
        public void GetCurrentChatState()
        {
            // Nothing is returned from this call. OPLInjected exists only after the callbacks
            // object script has run.
            InjectJs(JsMethodGetCurrentState);
        }

        /// <summary>
        /// Gets the next chat state.
        /// </summary>
        public void GetNextChatState()
        {
            InjectJs(JsMethodGetNextState);
        }

        /// <summary>
        /// Starts the session.
        /// </summary>
        /// <param name="args">Arguments.</param>
        public void StartSession(string args)
        {
            // args is inserted verbatim as the script's argument list, so "1, 2" gives
            // "OPLWidgetStart(1, 2);". Braces inside args stay as they are, since only the format
            // string is parsed.
            var js = string.Format(JsMethodStart, args);
            InjectJs(js);
        }

        /// <summary>
        /// Calls the navigated.
        /// </summary>
        /// <param name="url">URL.</param>
        public void CallNavigated(string url = null)
        {
            // url is null when the caller passes none.
            OnPageLoaded?.Invoke(this, url);
        }

        /// <summary>
        /// Requests the opening external link.
        /// </summary>
        /// <param name="url">URL.</param>
        public void RequestOpeningExternalLink(string url)
        {
            OnExternalLinkReceived?.Invoke(this, url);
        }
    }
}
