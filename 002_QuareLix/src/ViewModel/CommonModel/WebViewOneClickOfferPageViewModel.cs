/*
 * Drives a web view page that shows a one-click offer, a questionnaire or a plain URL, with the
 * mode chosen in Prepare from the type of navigation bundle. OnAppearing and ReloadPage load the
 * URL with retries, and InjectCallbacksObject hands the web view a script that defines the
 * JavaScript callbacks the page calls. Web view events then drive the flow: a buy result opens the
 * summary page, an SMS result sends a message and leaves, and a ready signal starts the survey in
 * questionnaire mode. In offer mode, a hardware back press asks the page whether to leave. A
 * locked ShouldGoBack flag, shared with a timed fallback, ensures only one of them closes the
 * view.
 */
using QuareLix.Controls;
using System.Threading.Tasks;
using System.Collections.Generic;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using Newtonsoft.Json;
using QuareLix.Model.Tiles;
using QuareLix.Tiles;
using QuareLix.View.Mob.OfferPages;
using System;
using QuareLix.Utils;

namespace QuareLix.ViewModel.CommonModel
{
    /// <summary>
    /// The page view model to display a web page in a web view
    /// </summary>
    public class WebViewOneClickOfferPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Composite format string: doubled braces become literal braces once formatted, and {0},
        /// {1} and {2} are the bodies of oneClickHome, oneClickBuy and oneClickIsReady. The
        /// trailing self-invoking function appends a loader overlay to the page body.
        /// </summary>
        private const string OneClickOfferCallbackObjectContent =
            "var oneClickHome = function (backHome) {{ {0}; }};\r\n" +
            "var oneClickBuy = function (resultJson) {{ {1}; }};\r\n" +
            "var oneClickIsReady = function () {{ {2}; }};\r\n" +
            "(function(){{\r\n" +
            "    var e = document.createElement('div');\r\n" +
            "    e.innerHTML = '<div class=\"opl-loader opl-loader-snrs opl-body-loader\" style=\"display: block; opacity: 1;\"><div class=\"opl-loader__cover opl-loader__cover-opacity-70 g-black1-bg g-black1-bg-snrs\"></div><div class=\"opl-loader__spinner\"><div class=\"opl-loader__animation-element-1\"><div class=\"opl-loader__animation-element-2\"></div></div></div></div>'\r\n" +
            "    document.querySelector('body').appendChild(e);\r\n" +
            "    }})()\r\n" +
            "\r\n";

        /// <summary>
        /// Same layout for questionnaire mode, with only two placeholders: {0} is the body of
        /// oneClickIsReady and {1} is the body of endSurvey.
        /// </summary>
        private const string QuestionnaireOfferCallbackObjectContent =
            "var oneClickIsReady = function () {{ {0}; }};\r\n" +
            "var endSurvey = function (resultJson) {{ {1}; }};\r\n" +
            "(function(){{\r\n" +
            "    var e = document.createElement('div');\r\n" +
            "    e.innerHTML = '<div class=\"opl-loader opl-loader-snrs opl-body-loader\" style=\"display: block; opacity: 1;\"><div class=\"opl-loader__cover opl-loader__cover-opacity-70 g-black1-bg g-black1-bg-snrs\"></div><div class=\"opl-loader__spinner\"><div class=\"opl-loader__animation-element-1\"><div class=\"opl-loader__animation-element-2\"></div></div></div></div>'\r\n" +
            "    document.querySelector('body').appendChild(e);\r\n" +
            "    }})()\r\n" +
            "\r\n";

        /// <summary>
        /// Milliseconds the back-press fallback waits for the page to answer before closing the
        /// view itself.
        /// </summary>
        private const int EXIST_JS_COMMAND_TIMEOUT = 5000;

        private readonly WebViewOneClickOffer _webView;
        private bool _isQuestionnaire;
        private bool _overrideGoBack;
        private string _url;

        private bool _webViewVisibility;
        private OneClickOfferDetails _tariffDetails;
        private OfferTile _offer;

        public bool IsReady { get; set; }

        public bool WebViewVisibility
        {
            get { return _webViewVisibility; }

            set { SetProperty(ref _webViewVisibility, value); }
        }

        public bool ShouldGoBack { get; set; }

        private readonly object _lockObject = new object();

        public WebViewOneClickOfferPageViewModel(WebViewOneClickOffer webView) : base()
        {
            NavAvatarButtonIsVisible = false;
            _webView = webView;
            _webView.OnExternalLinkReceived += OnExternalLinkReceived;
            _webView.OnGoBackReceived += WebViewOneClickOffer_OnGoBackReceived;
            _webView.OnBuyClicked += WebViewOneClickOffer_OnBuyClicked;
            _webView.OnSendSmsClicked += WebViewOneClickOffer_OnSendSmsClicked;
            _webView.IsReadyCalled += WebViewOneClickOffer_IsReadyCalled;
        }

        /// <summary>
        /// Picks the script matching the mode set in Prepare, so Prepare must run first for the
        /// questionnaire script to be used.
        /// </summary>
        public void InjectCallbacksObject()
        {
            if (_isQuestionnaire)
            {
                _webView.InjectQuestionnaireCallbacksObject(QuestionnaireOfferCallbackObjectContent);
            }
            else
            {
                _webView.InjectCallbacksObject(OneClickOfferCallbackObjectContent);
            }
        }

        /// <summary>
        /// Bundles of any other type leave the fields unchanged, so _url stays null and both mode
        /// flags stay false.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            switch (bundle)
            {
                case OneClickOfferBundle quesionnaire:
                    _offer = quesionnaire.Offer;
                    _url = _offer.Link;
                    _tariffDetails = quesionnaire.TariffDetails;
                    // Only the one-click offer mode lets the page decide what the back button
                    // does.
                    _overrideGoBack = true;
                    break;

                case QuestionnaireOfferBundle quesionnaire:
                    _url = quesionnaire.Url;
                    _isQuestionnaire = true;
                    break;

                case WebViewBundle bundle2:
                    _url = bundle2.Url;
                    break;
            }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Don't load page if page is on Back Navigation mode
            if (IsBack)
            {
                return;
            }

            ChangeViewProgressState(true);
            await LoadPage();
        }

        public override bool HardwareButtons_BackPressed()
        {
            // Questionnaire and plain web modes let the back press close the modal directly.
            if (!_overrideGoBack)
            {
                // closes the modal
                return true;
            }

            // The fallback starts before ShouldGoBack is set, but its 5000 ms delay means it reads
            // the flag long after that assignment. If the page has not answered by then, the flag
            // is still true, and the fallback clears it and goes back on the main thread.
            Task.Run(async () =>
            {
                // Execution of existJs command isn't always guaranteed, therefore the following fallback
                await Task.Delay(EXIST_JS_COMMAND_TIMEOUT);
                lock (_lockObject)
                {
                    if (ShouldGoBack)
                    {
                        ShouldGoBack = false;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Log.d(this, "Fallback Closing the one click offer view manually");
                            await GoBack(); });
                    }
                }
            });
            ShouldGoBack = true;
            _webView.GoBackClicked();
            // Returning false keeps the modal open until either the page callback or the fallback
            // decides.
            return false; // prevent closing the modal
        }

        public async Task ReloadPage()
        {
            // Clears the error state and shows progress before retrying, mirroring what
            // OnAppearing does on first load.
            HideError();
            ChangeViewProgressState(true);
            await LoadPage();
        }

        private void WebViewOneClickOffer_IsReadyCalled()
        {
            // A ready signal arriving while the error view is shown is ignored, so IsReady stays
            // false.
            if (!ErrorVisibility)
            {
                IsReady = true;

                if (_isQuestionnaire)
                {
                    // The survey receives a JSON object with a single "msisdn" key holding
                    // LastUsedProduct.mSecondApiId.
                    var obj = new Dictionary<string, object>();

                    obj["msisdn"] = LastUsedProduct.mSecondApiId;

                    //inject json to survay view
                    var json = JsonConvert.SerializeObject(obj);
                    _webView.StartSurvey(json);
                }
            }
        }

        private async void WebViewOneClickOffer_OnSendSmsClicked(string result)
        {
            _analyticsService.TrackAction("Click", null, "szczeg OoC podniesienie sms");
            // The result must be a JSON object with string keys "message" and "number"; the
            // Dictionary indexer throws if either is missing.
            var dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            var message = dictionary["message"];
            var number = dictionary["number"];
            DependencyService.Get<IMessagingManager>().SendSMS(number, message);
            await GoBack();
        }

        private async void WebViewOneClickOffer_OnBuyClicked(string result)
        {
            var details = JsonConvert.DeserializeObject<OneClickOfferSummaryDetails>(result);
            // The offer and tariff come from Prepare, and the device and summary data come from
            // the page's buy result.
            await NavigationService.NavigateAsync<OneClickOfferSummaryPage>(new OneClickOfferBundle
            {
                Offer = _offer,
                TariffDetails = _tariffDetails,
                SummaryDetails = details.Summary,
                DeviceDetails = details.Device,
                ShouldSetDeviceTab = true
            });
            // The removal runs only after the summary page navigation has completed.
            RemovePreviousPageFromNavigationStack();
        }

        private void WebViewOneClickOffer_OnGoBackReceived(bool backHome)
        {
            lock (_lockObject)
            {
                // A reply that arrives with no back press pending, or after the fallback has
                // already fired, is dropped.
                if (!ShouldGoBack)
                {
                    return;
                }
                if (backHome)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        Log.d(this, "Fallback Closing the one click offer view manually");
                        await GoBack();
                    });
                }
                else
                {
                    Log.d(this, "Dont go back");
                }
                // Cleared in both branches so the pending fallback finds nothing to do.
                ShouldGoBack = false;
            }
        }

        private async Task LoadPage()
        {
            int retriesSafeguard = 3;
            // A successful Navigate short-circuits before the decrement. With four failures the
            // counter goes 2, 1, 0 and then -1, which ends the loop. That makes four attempts in
            // total, with three 2-second waits between them.
            while (!_webView.Navigate(_url) && --retriesSafeguard >= 0)
            {
                // Retry
                Log.d(this, $"Could not navigate to {_url} (retrying in 2 seconds)");
                await Task.Delay(2000);
            }

            // A negative counter only happens when every attempt failed.
            if (retriesSafeguard < 0)
            {
                Log.e(this, $"Could not load webpage");
                OnError();
            }
        }
        public void OnError()
        {
            // Swaps the web view for the default load error tile; ReloadPage is the way back.
            ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.LoadErrorDefaultContent.Value(), false);
            ErrorVisibility = true;
            WebViewVisibility = false;
        }

        private async void OnExternalLinkReceived(object sender, string url)
        {
            // The link is not opened directly; the callback passed here opens it with
            // Device.OpenUri.
            await base.DisplayAlertTwoButtons(Str.OpenLinkMessage.Value(), Str.OK.Value(), Str.CANCEL.Value(), () => {
                Device.OpenUri(new Uri(url));
            });
        }
    }
}
