/*
 * Hosts a web chat page inside a WebviewChat control and connects the page's events to app
 * navigation, dialogs and analytics. On appearing, the view model asks the control to load the
 * chat URL, retrying a few times. On the first page-loaded event it builds a JSON description of
 * the signed-in user and starts the chat session with it. A back press asks the page for its
 * current state. The state reply then either asks the user to confirm leaving, or closes the
 * session and navigates back. If no reply arrives within a timeout, a background fallback
 * navigates back instead. The mWaitingForExitState flag, guarded by mLockObject, links the back
 * press to the state reply.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Navigation;
using QuareLix.Services;
using QuareLix.Utils;
using Xamarin.Forms;
using System.Threading.Tasks;
using QuareLix.Controls;
using Newtonsoft.Json;
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using System;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Tiles;
using static QuareLix.Controls.WebviewChat;
using System.Net;
using GetProfileData = QuareLix.DataModel.Api.ApiAppObjects.Fix.GetProfileData;
using GetAddresses = QuareLix.DataModel.Api.ApiAppObjects.Mob.GetAddresses;

namespace QuareLix.ViewModel.CommonModel
{
    public class ChatViewModel : BaseViewModel
    {
        /// <summary>
        /// Milliseconds the back-press fallback waits for the page to report its state before it
        /// closes the view itself.
        /// </summary>
        private const int ExitJsCommandTimeout = 3000;

        private readonly WebviewChat mChatCtrl;
        /// <summary>
        /// Set by a back press and cleared by the next current-state reply; while it stays set, the
        /// fallback timer still navigates back.
        /// </summary>
        private bool mWaitingForExitState = false;

        public bool bWebviewVisibility
        {
            get => mWebviewVisibility;
            set => SetProperty(ref mWebviewVisibility, value);
        }

        private bool mWebviewVisibility = false;
        private bool _isOffer;

        /// <summary>
        /// All control events are subscribed here, so the handlers below only run while this
        /// instance holds the control.
        /// </summary>
        public ChatViewModel(WebviewChat chatCtrl)
        {
            NavAvatarButtonIsVisible = false;
            mChatCtrl = chatCtrl;
            mChatCtrl.OnCallbackReceived += OnWebpageCallbackReceived;
            mChatCtrl.OnCurrentChatStateReceived += OnCurrentStateInfoReceived;
            mChatCtrl.OnNextChatStateReceived += OnNextStateInfoReceived;
            mChatCtrl.OnPageLoadingError += OnError;
            mChatCtrl.OnExternalLinkReceived += OnExternalLinkReceived;
            mChatCtrl.OnPageLoaded += OnPageLoaded;
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any bundle that is not a FabBundle leaves _isOffer unchanged, so the login type is
            // not forced to "offer".
            if (!(bundle is FabBundle fabBundle)) return;

            _isOffer = fabBundle.IsOffer;
        }

        private async void OnExternalLinkReceived(object _, string url)
        {
            // The link opens only after the user confirms the first button; cancelling does
            // nothing.
            await DisplayAlertTwoButtons(Str.OpenLinkMessage.Value(), Str.OK.Value(), Str.CANCEL.Value(),
                    () => Device.OpenUri(new global::System.Uri(url)));
        }

        private readonly object mLockObject = new object();

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Returning to this page from another screen keeps the chat page already loaded
            // instead of starting a new one.
            if (IsBack)
            {
                return;
            }

            await LoadChatPage();
        }

        internal async Task ReloadChatPage()
        {
            // Clears the error tile before trying again, so a successful retry does not leave the
            // error shown.
            HideError();
            await LoadChatPage();
        }

        internal async Task LoadChatPage()
        {
            // Navigate is tried up to four times: from 3 the counter goes to 2, 1 and 0 with a
            // 2-second wait after each failure, and the fourth failure drives it to -1 and breaks
            // the loop.
            int retriesSafeguard = 3;
            var url = Url();
            while (!mChatCtrl.Navigate(url))
            {
                if (--retriesSafeguard < 0)
                {
                    break;
                }
                Log.d(this,$"Could not navigate to {url} (retrying in 2 seconds)");
                await Task.Delay(2000);
            }

            // Only the exhausted-retries path leaves the counter negative; any successful Navigate
            // exits with 0 or more.
            if (retriesSafeguard < 0)
            {
                Log.e(this,"Could not load webpage");
                OnError(this, null);
            }
        }

        private void OnPageLoaded(object sender, string e)
        {
            // Unsubscribing first makes the session start only once per view model, even if the
            // page raises the loaded event again.
            mChatCtrl.OnPageLoaded -= OnPageLoaded;

            User client = _userManager.ActiveUser;

            if (client == null)
            {
                return;
            }

            // Fix users are identified by the label of the last used product, and other users by
            // their second API id; either value is URL-encoded before it is sent.
            string customerNumberId = WebUtility.UrlEncode(client.mUserType == UserType.FIX ? LastUsedProduct.mLabel : client.mProductSecondApiId);
            string loginMethod = "full";

            // The login type starts as "full", becomes "quick" for SMS or automatic logins, and an
            // offer entry overrides both with "offer".
            if (client.mLoginType == DataModel.UserLayer.LoginType.SMS || client.mLoginType == DataModel.UserLayer.LoginType.AUTO)
            {
                loginMethod = "quick";
            }

            if (_isOffer)
            {
                loginMethod = "offer";
            }

            var parameters = new Dictionary<string, object>
            {
                { "view_type", "chat" },
                { "mojorange", GlobalSettings.OPLWidgetMojOrangeId },
                { "login_type", loginMethod },
                { "client_type", client.mUserType.ToString().ToLower() },
                { "customer_type", "Uknown" }
            };

            if (!string.IsNullOrEmpty(client.mSIMId))
            {
                parameters.Add("iccid", client.mSIMId);
            }

            // Mobile users send the number as "msisdn" and every other user type sends it as
            // "product_number"; an empty number adds neither key.
            if (!string.IsNullOrEmpty(customerNumberId))
            {
                if (client.mUserType == UserType.MOBILE)
                {
                    parameters.Add("msisdn", customerNumberId);
                }
                else
                {
                    parameters.Add("product_number", customerNumberId);
                }
            }

            MobProduct product = client.GetMobileProduct();
            if (product != null)
            {
                // A mobile product's contract type replaces the default customer_type; without a
                // product the default value stays.
                parameters["customer_type"] = product.mContractType.ToString();
            }

            string firstName = LoadFirstName(client.mUserType == UserType.FIX);
            string userId = WebUtility.UrlEncode(client.mProductSecondApiId);
            
            // Both user keys carry the same URL-encoded second API id.
            parameters["userID"] = userId;
            parameters["userIdentificationNumber"] = userId;
            if (!string.IsNullOrEmpty(firstName))
            {
                parameters["FirstName"] = WebUtility.UrlEncode(firstName);
            }


            var jsonDefinition = JsonConvert.SerializeObject(parameters);
            mChatCtrl.StartSession(jsonDefinition);
        }
        private ChatUrlInfo Url()
        {
            // GlobalSettings.ChatUrl is filled with today's date as an eight-digit year-month-day
            // string, so the URL changes once a day; the base URL and the URL are identical.
            var chatUrl = string.Format(GlobalSettings.ChatUrl, DateTime.Now.ToString("yyyyMMdd"));
            return new ChatUrlInfo()
            {
                BaseUrl = chatUrl,
                Url = chatUrl,
            };
        }

        /// <summary>
        /// Runs for page-loading errors and for exhausted navigation retries, which pass null
        /// arguments; it swaps the webview for an error tile.
        /// </summary>
        private void OnError(object sender, EventArgs e)
        {
            ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.PageChatLoadingError.Value(), false);
            ErrorVisibility = true;
            bWebviewVisibility = false;
            _analyticsService.TrackView("kontakt czat błąd");
        }

        /// <summary>
        /// Returns null when the data is not loaded or any link in the chain is missing. For
        /// non-fix users it takes the first address whose types include Item1 and whose
        /// addressName2 is not empty.
        /// </summary>
        string LoadFirstName(bool isFix)
        {
            if (isFix)
            {
                return (_apiInterface.LoadData(ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData)?.Party?.individual?.firstName;
            }

            return (_apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses)?.AddressList?.FirstOrDefault(
                v => v?.addressTypes?.Contains(addressTypesAddressType.Item1) == true && !string.IsNullOrEmpty(v.addressName2))?.addressName2;
        }

        private async void OnWebpageCallbackReceived(ChatCallbackType type)
        {
            Log.d(this, $"Received callback from webpage: {type}");
            switch(type)
            {
                // The page reports the end of the chat, so the view closes; MessageSent resets the
                // app counter, and other callback types are ignored.
                case ChatCallbackType.Finished:
                    await GoBack();
                    break;
                case ChatCallbackType.MessageSent:
                    App.ResetCounter();
                    break;
                default:
                    break;
            }
        }

        private void OnNextStateInfoReceived(ChatState? state)
        {
            Log.d(this,$"Received n state from webpage: {state}");
        }

        private async void OnCurrentStateInfoReceived(ChatState? state)
        {
            Log.d(this,$"Received c state from webpage: {state}");

            Task taskToWaitFor;

            lock (mLockObject)
            {
                // Unsolicited state reports only get logged; acting on them requires a pending
                // back press.
                if (!mWaitingForExitState)
                {
                    return;
                }

                mWaitingForExitState = false;

                // During an active chat the user must confirm leaving, and confirming shows the
                // survey instead of closing right away; any other state closes the session and
                // leaves immediately.
                if (state == ChatState.Chat)
                {
                    taskToWaitFor = DisplayAlertTwoButtons(
                        Str.PageChatCloseDialogMessage.Value(),
                        Str.PageChatCloseDialogConfirm.Value(),
                        Str.PageChatCloseDialogCancel.Value(),
                        () =>
                        {
                            this.mChatCtrl.DisplaySurvey();
                        }
                    );
                }
                else
                {
                    mChatCtrl?.CloseChatSession();
                    taskToWaitFor = GoBack();

                    // JS runs asynchronously, which means that we cannot
                    // assume that our callback on the end of the session will be called
                    // before the next event.
                    // To avoid handling of nulls in all callbacks
                    // we will just keep the object in memory for some time.
                    Task.Run(async () =>
                    {
                        WebviewChat chatHardRef = mChatCtrl;
                        await Task.Delay(5000);
                        Log.d(this, $"Finished delaying chat disposing; kept reference: {chatHardRef}");
                    });
                }
            }

            // The dialog or navigation task is awaited outside the lock, because an await cannot
            // run inside a lock block.
            await taskToWaitFor;
        }

        public override bool HardwareButtons_BackPressed()
        {
            if (mChatCtrl == null)
            {
                return true;
            }

            // Fallback for a page that never answers GetCurrentChatState: after the timeout, if no
            // state reply has cleared the flag, the view navigates back on the UI thread.
            Task.Run(async () =>
            {
                await Task.Delay(ExitJsCommandTimeout);
                lock (mLockObject)
                {
                    if (mWaitingForExitState)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            Log.d(this, "Fallback Closing the chat view manually");
                            await GoBack();
                        });
                    }
                }
            });

            // The flag is set before the state is requested, so a fast reply already finds it set.
            mWaitingForExitState = true;
            mChatCtrl.GetCurrentChatState();
            // Returns false once the page has been asked for its state, and true only when there
            // is no chat control.
            return false;
        }
	}
	public class ChatUrlInfo
	{
		public string BaseUrl { get; set; }

		public string Url { get; set; }
	}
}
