/*
 * Asks a mobile user to agree or disagree to sending the device advertising id, and keeps the user
 * record in step with the server. Both commands go through SetConsent. It either finishes at once
 * or builds an add or remove request, then hands over to HandleAdvertisingIdApiRequest, which
 * sends the request and saves the user. After that, Finish stores false for
 * ShowConsentAdvertisingId, enables going back and calls GoBack. GoBack leaves for the initial
 * screen only once CanGoBack is true; before that it shows an alert saying agreement is needed.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    public class ConsentToSendAdvertisingIdViewModel : BaseViewModel
    {
        /// <summary>
        /// Set while HandleAdvertisingIdApiRequest runs, so that a second tap during a request
        /// finishes without sending another one.
        /// </summary>
        private bool _isApiRequestInProgress = false;
        /// <summary>
        /// Stays false until Finish runs, so an earlier back action shows the alert instead of
        /// leaving.
        /// </summary>
        private bool _canGoBack = false;

        public ICommand Agree { get; protected set; }
        public ICommand DisAgree { get; protected set; }

        public bool IsApiRequestInProgress {
            get
            {
                return _isApiRequestInProgress;
            }
            set
            {
                SetProperty(ref _isApiRequestInProgress, value);
            }
        }

        public bool CanGoBack
        {
            get
            {
                return _canGoBack;
            }
            set
            {
                SetProperty(ref _canGoBack, value);
            }
        }

        public ConsentToSendAdvertisingIdViewModel()
        {
            CanGoBack = false;
            IsApiRequestInProgress = false;
            Agree = new Command(() => SetConsent(true));
            DisAgree = new Command(() => SetConsent(false));
        }

        internal override async global::System.Threading.Tasks.Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
        }

        internal override async global::System.Threading.Tasks.Task GoBack()
        {
            if (CanGoBack)
            {
                App.ShowInitialScreen(false);
            }
            else
            {
                await DisplayAlert(Str.PAGE_CONSENTTOSENDADVERTISINGID_NEED_AGREE_ALERT.Value());
            }
        }

        private async void SetConsent(bool consent)
        {
            User user = _userManager.ActiveUser;
            // No request is made for a missing, non-mobile or temporary user, while a request is
            // running, or when the choice equals the stored flag. Finish still runs, so the screen
            // closes in every case.
            if (user == null || user.mUserType != UserType.MOBILE || user.mTemporrary ||
                IsApiRequestInProgress || user.mAdvertisingEnabled == consent)
            {
                Finish();
                return;
            }

            string advertisingId = null;
            ManageDeviceIdBase apiRequest = null;

            if (consent && !user.mAdvertisingEnabled)
            {
                // Agreeing reads the platform advertising id. If the id is null or empty, no
                // request is built, but the consent is still saved.
                advertisingId = await DependencyService.Get<IPlatformUtils>().GetAdvertisingId();

                if (!string.IsNullOrEmpty(advertisingId))
                {
                    apiRequest = ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType, advertisingId, ManageAction.Add);
                }
            }
            else if (!consent && user.mAdvertisingEnabled && !string.IsNullOrEmpty(user.mUploadedAdvertisingId))
            {
                // Disagreeing removes the id that was uploaded earlier. If no uploaded id is
                // stored, no request is sent.
                apiRequest = ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType, user.mUploadedAdvertisingId, ManageAction.Remove);
            }

            // apiRequest may be null here; the consent flag is then saved without a server call.
            await HandleAdvertisingIdApiRequest(apiRequest, user, advertisingId, consent);
            Finish();
        }

        private async global::System.Threading.Tasks.Task HandleAdvertisingIdApiRequest(ManageDeviceIdBase apiRequest, User user, string advertisingId, bool consent)
        {
            IsApiRequestInProgress = true;
            // The consent flag changes before the call and whatever its result, so a failed
            // request still stores the new choice.
            user.mAdvertisingEnabled = consent;

            if (apiRequest != null)
            {
                ApiBaseObject manageDeviceIdResponse = await _apiInterface.GetData((ApiBaseObject)apiRequest);

                // Only a success updates the uploaded id. For a remove, advertisingId is null, so
                // a successful removal clears the stored id.
                if (manageDeviceIdResponse.ApiDataError.ErrorCode == 0)
                {
                    user.mUploadedAdvertisingId = advertisingId;
                }
            }

            await _userManager.SaveUser(user);
            IsApiRequestInProgress = false;
        }

        private async void Finish()
        {
            MOSetting.ShowConsentAdvertisingId.Save(false);
            // CanGoBack must be true before GoBack, otherwise GoBack would show the agreement
            // alert instead of leaving.
            CanGoBack = true;
            await GoBack();
        }
    }
}
