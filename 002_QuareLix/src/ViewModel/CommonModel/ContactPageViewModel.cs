/*
 * Hosts a click-to-call web page in a WebviewClick2Call control and answers its events: callbacks,
 * errors, external links, close and permission requests. The bundle from Prepare says whether this
 * is an offer flow and carries a code. LoadChatPage navigates the control to a date-stamped URL
 * and retries on failure. When the first page load completes, OnPageLoaded builds a JSON
 * description of the active user and starts the web session. A return to this page (IsBack) leaves
 * it at once.
 */
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using GetProfileData = QuareLix.DataModel.Api.ApiAppObjects.Fix.GetProfileData;
using GetAddresses = QuareLix.DataModel.Api.ApiAppObjects.Mob.GetAddresses;

namespace QuareLix.ViewModel.CommonModel
{
	public class ContactPageViewModel : BaseViewModel
	{
		private const int ExitJsCommandTimeout = 3000;

		private readonly WebviewClick2Call mWebViewCtrl;

		private bool _isOffer;

		private bool mWebviewVisibility;
		/// <summary>
		/// Bound visibility of the web view. OnError sets it to false so the error tile shows in
		/// its place.
		/// </summary>
		public bool bWebviewVisibility
		{
			get { return mWebviewVisibility; }
			set { SetProperty(ref mWebviewVisibility, value); }
		}

		private string _code = String.Empty;

		private readonly object mLockObject = new object();

		public ContactPageViewModel(WebviewClick2Call webViewCtrl)
		{
			NavAvatarButtonIsVisible = false;

			this.mWebViewCtrl = webViewCtrl;
			this.mWebViewCtrl.OnCallbackReceived += OnWebpageCallbackReceived;
			this.mWebViewCtrl.OnPageLoadingError += OnError;
			this.mWebViewCtrl.OnExternalLinkReceived += OnExternalLinkReceived;
			this.mWebViewCtrl.OnPageLoaded += OnPageLoaded;
			this.mWebViewCtrl.OnCloseRequestReceived += OnCloseRequested;
			this.mWebViewCtrl.OnPermissionDenied += OnPermissionDenied;
		}

		public override void Prepare(NavigationBundle bundle)
		{
			// Any other bundle type, or null, leaves _isOffer false and _code empty.
			FabBundle fabBundle = bundle as FabBundle;
			if (fabBundle == null)
			{
				return;
			}

			_isOffer = fabBundle.IsOffer;
			_code = fabBundle.Code;
		}

		private async void OnExternalLinkReceived(object sender, string url)
		{
			// External links open in the system browser only after the user confirms.
			await DisplayAlertTwoButtons(WordingExtension.Value(Str.OpenLinkMessage),
				WordingExtension.Value(Str.OK),
				WordingExtension.Value(Str.CANCEL),
				() => Device.OpenUri(new Uri(url)));
		}

		private async void OnCloseRequested(object sender, EventArgs args)
		{
			await GoBack();
		}

		private async void OnPermissionDenied(object sender, EventArgs args)
		{
			await DisplayAlert(WordingExtension.Value(Str.TelephoneMobile));
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);

			// When it is shown again after another page, this page is not reused; it navigates
			// back.
			if (IsBack)
			{
				await GoBack();
				return;
			}

			await LoadChatPage();
		}

		internal async Task ReloadChatPage()
		{
			HideError();
			await LoadChatPage();
		}

		internal async Task LoadChatPage()
		{
            Int32 retriesSafeguard = 3;
            var url = Url();
            
            // The && short-circuits, so the counter drops only after a failed Navigate. Trace: it
            // starts at 3, and failures take it to 2, 1, 0 and then -1. That allows at most four
            // attempts, with a 2-second wait after each of the first three failures.
            while (!this.mWebViewCtrl.Navigate(url) && --retriesSafeguard >= 0)
            {
                Log.d(this, $"Could not navigate to {url} (retrying in 2 seconds)");
                await Task.Delay(2000);
            }

			// Only the final failure leaves the counter at -1. A success on any attempt leaves it
			// at 0 or above, so no error is shown.
			if (retriesSafeguard < 0)
			{
                Log.e(this, "Could not load webpage");
                // OnError ignores its arguments, so null is passed.
                this.OnError(this, null);
            }
		}
        
        /// <summary>
        /// Fills the URL template's placeholder with today's local date as an eight-digit yyyyMMdd
        /// string.
        /// </summary>
        private String Url() => String.Format(GlobalSettings.Click2CallUrl, DateTime.Now.ToString("yyyyMMdd"));

		private void OnError(object sender, EventArgs e)
		{
			ErrorData = new TileErrorData(
				WordingExtension.Value(Str.LoadErrorDefaultTitle),
				WordingExtension.Value(Str.PageClick2CallLoadingError));
			ErrorVisibility = true;
			bWebviewVisibility = false;

            this._analyticsService.TrackView("kontakt C2C błąd");
        }

		private async void OnWebpageCallbackReceived(WebviewClick2Call.Click2CallCallbackType type)
		{
			Log.d(this, "Received callback from webpage: " + type);
			switch (type)
			{
			case WebviewClick2Call.Click2CallCallbackType.Cancel:
				await GoBack();
				break;

			// Login triggers LoginFromAutoLogin. Callback types other than Cancel and Login are
			// ignored.
			case WebviewClick2Call.Click2CallCallbackType.Login:
				LoginFromAutoLogin();
				break;
			}
		}

		private void OnPageLoaded(object sender, string e)
		{
			// Unsubscribing first means the session starts only once for this view model, even if
			// the web view loads further pages.
			this.mWebViewCtrl.OnPageLoaded -= OnPageLoaded;

			User user = _userManager?.ActiveUser;
			if (user == null)
			{
				return;
			}

			// Fixed-line users send the label of the last used product. All others send their
			// mProductSecondApiId. The value is URL-encoded.
			String msisdn = WebUtility.UrlEncode(user.mUserType == UserType.FIX ? LastUsedProduct.mLabel : user.mProductSecondApiId);	// msisdn - mobile

            String loginType = "full";
			// "offer" overrides both "full" and the "quick" value given to SMS and AUTO logins.
			if (user.mLoginType == LoginType.SMS || user.mLoginType == LoginType.AUTO)
			{
				loginType = "quick";
			}
			if (_isOffer)
			{
				loginType = "offer";
			}

			Dictionary<String, Object> dict = new Dictionary<string, object>
			{
				["view_type"] = "click2call",
				["mojorange"] = GlobalSettings.OPLWidgetMojOrangeId,
				["login_type"] = loginType,
				["client_type"] = user.mUserType.ToString().ToLower(),
				["customer_type"] = "Uknown",
			};

			// Optional keys are added only when they have a value, so absent data leaves the key
			// out instead of sending an empty string.
			if (!String.IsNullOrEmpty(user.mSIMId))
			{
				dict["iccid"] = user.mSIMId;
			}

			if (!String.IsNullOrEmpty(msisdn))
			{
                // The same encoded number is sent as msisdn for MOBILE users and as product_number
                // for every other user type.
                if (user.mUserType == UserType.MOBILE)
                {
                    dict["msisdn"] = msisdn;
                }
                else
                {
                    dict["product_number"] = msisdn;
                }
            }

            MobProduct mobileProduct = user.GetMobileProduct();
            if (mobileProduct != null)
            {
                // The placeholder customer_type is replaced by the contract type whenever the user
                // has a mobile product.
                dict["customer_type"] = mobileProduct.mContractType.ToString();
            }

			String firstName = LoadFirstName(user.mUserType == UserType.FIX);
            // The same encoded id is sent under both userID and userIdentificationNumber.
            String userID = WebUtility.UrlEncode(user.mProductSecondApiId);
            dict["userID"] = userID;
            dict["userIdentificationNumber"] = userID;

            if (!String.IsNullOrEmpty(firstName))
			{
				dict["FirstName"] = WebUtility.UrlEncode(firstName);
			}

			// The code from the bundle is sent only in the offer flow and only when it is
			// non-empty.
			if (_isOffer && !String.IsNullOrEmpty(_code))
            {
				dict["anticost_code"] = _code;
			}

			String jsonUserData = JsonConvert.SerializeObject(dict);

			mWebViewCtrl.StartSession(jsonUserData);
		}

		private String LoadFirstName(bool isFix)
		{
            if (isFix)
            {
                // Each ?. returns null if the profile data is not loaded or a level is missing.
                return (_apiInterface.LoadData(ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData)?.Party?.individual?.firstName;
            }

			// Non-fixed users take addressName2 from the first address of type Item1 whose
			// addressName2 is non-empty. The result is null when no address matches.
			return (_apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses)?
				.AddressList?.FirstOrDefault(v => v?.addressTypes?.Contains(addressTypesAddressType.Item1) == true && !String.IsNullOrEmpty(v.addressName2))
				?.addressName2;
		}

		public override bool HardwareButtons_BackPressed()
		{
			// GoBack is started without awaiting it, so the handler returns before the navigation
			// finishes.
			GoBack();
			return false;
		}
	}
}
