/*
 * Drives a BLIK payment screen for unpaid invoices, where the user either types a six-digit code
 * or uses a remembered one-click BLIK. Prepare supplies the amount, the invoices and the method
 * type, and on appearing RefreshData shows code entry or offers the one-click choice. Each payment
 * path builds a SetPaymentTransactionBase request for the fixed or mobile user type and sends it
 * through _apiInterface. On SUCCESS it passes the payment id to CheckPaymentStatus, which polls
 * until the payment completes, is cancelled or times out. Authorisation-code errors keep the
 * request in _paymentRequest and set a flag so SetAccountCode can resend it.
 */
namespace QuareLix.ViewModel.CommonModel.Payments
{
    using DataModel;
    using DataModel.Api;
    using DataModel.Api.ApiAppObjects;
    using DataModel.Api.ApiAppObjects.Fix;
    using DataModel.Api.ApiAppObjects.Mob;
    using DataModel.Payments;
    using ApiAppObjects = DataModel.Api.ApiAppObjects;
    using UserLayer = DataModel.UserLayer;
    using Helpers;
    using QuareLix.Navigation.Bundle;
    using QuareLix.Services;
    using QuareLix.Tiles;
    using QuareLix.Utils.Interfaces;
    using QuareLix.View.CommonPages;
    using Newtonsoft.Json;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Linq;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Windows.Input;
    using Utils;
    using Xamarin.Forms;
    /// <summary>
    /// View model behind the BLIK payment pages; the bool content flags drive which panel the view
    /// shows, and ShowContent is the single place that switches them.
    /// </summary>
    public class BlikPaymentCommonViewModel : BaseViewModel
    {
        // Fields
        protected decimal _amountToPaid;
        /// <summary>
        /// Text shown on the failure panel; ShowContent fills it with the server's status
        /// description or a default wording.
        /// </summary>
        private string _errorDescription;
        /// <summary>
        /// Wording shown while the user must confirm in the bank app; it differs between the plain
        /// and the remember-code flows.
        /// </summary>
        private string _blikPaymentConfirmInBankAppInformation;
        protected string _blikCode = string.Empty;
        /// <summary>
        /// The _...Content fields are panel visibility flags, cleared together by ShowContent
        /// before one is set.
        /// </summary>
        private bool _codeContent;
        private bool _successContent;
        private bool _failureContent;
        private bool _chooseBankContent;
        private bool _confirmInBankContent;
        private bool _IsWaitingForAccept;
        private bool _isVisiblePaymentRegulationNormal;
        /// <summary>
        /// Set when a one-click request failed for want of an authorisation code, so SetAccountCode
        /// resends it through MakeOneClick; it is cleared at the start of each MakeOneClick.
        /// </summary>
        private bool _isMakeOneClickRequestAuthorize;
        /// <summary>
        /// Same as the one-click flag but for PayByCode; cleared at the start of each PayByCode.
        /// </summary>
        private bool _isPayByCodeRequestAuthorize;
        /// <summary>
        /// Remembers the rememberCode choice of the PayByCode call that needed authorisation, so
        /// the retry from SetAccountCode sends the same one-click setting.
        /// </summary>
        private bool _rememberCardForRequestAuthorize;
        /// <summary>
        /// Invoice identifiers taken from the navigation bundle and sent with every payment
        /// request.
        /// </summary>
        private List<string> _unpaidInvoices;
        private ObservableCollection<LabeledValueItem> _blikSummaryData;
        /// <summary>
        /// Last payment request, replaced by the server's response after each call. MakeOneClick
        /// and PayByCode share it, so a retry with an authorisation code can resend the same
        /// request.
        /// </summary>
        private ApiAppObjects.SetPaymentTransactionBase _paymentRequest;
        /// <summary>
        /// Chooses in RefreshData between plain code entry and the one-click choice dialog.
        /// </summary>
        private BlikMethodType _blikMethodType;
        /// <summary>
        /// Length of a complete BLIK code, used by the keypad, by IsPaymentButtonEnabled and by
        /// PayOnlineClicked.
        /// </summary>
        private static int BLIK_MAX_LENGTH = 6;

        // Commands
        public ICommand KeyboardButtonCommand { get; protected set; }
        /// <summary>
        /// Pastes a BLIK code from the clipboard.
        /// </summary>
        public ICommand CopyBlikButtonCommand { get; protected set; }
        public ICommand PaymentButtonCommand { get; protected set; }
        public ICommand SuccessButtonCommand { get; protected set; }
        public ICommand BlikPaymentAgainCommand { get; protected set; }
        public ICommand CancelButtonCommand { get; protected set; }
        public ICommand PaymentWithBankButtonCommand { get; protected set; }
        /// <summary>
        /// Current status-polling session. Setting it to null stops the polling loop, and its
        /// identity tells CheckPaymentStatus whether its own session timed out.
        /// </summary>
        protected CancellationTokenSource CancellationToken { get; set; }

        // Nested Types
        public enum BlikContentType
        {
            SUCCESS,
            CODE,
            FAILURE,
            CHOOSE_BANK,
            CONFIRM_IN_BANK_APP,
            REGULATION_NORMAL,
            REGULATION_ONE_CLICK,
            LOADING
        }

        // Properties
        public string BlikPaymentConfirmInBankAppInformation
        {
            get
            {
                return this._blikPaymentConfirmInBankAppInformation;
            }
            set
            {
                base.SetProperty<string>(ref this._blikPaymentConfirmInBankAppInformation, value, "BlikPaymentConfirmInBankAppInformation");
            }
        }

        public string ErrorDescription
        {
            get
            {
                return this._errorDescription;
            }
            set
            {
                base.SetProperty<string>(ref this._errorDescription, value, "ErrorDescription");
            }
        }

        /// <summary>
        /// The digits typed so far. A change also raises IsPaymentButtonEnabled, because that
        /// property is computed from this value.
        /// </summary>
        public string BlikCode
        {
            get
            {
                return this._blikCode;
            }
            set
            {
                if (base.SetProperty<string>(ref this._blikCode, value, "BlikCode"))
                {
                    this.OnPropertyChanged("IsPaymentButtonEnabled");
                }
            }
        }

        /// <summary>
        /// Set by the view. ShowChooseBankContent calls it with the server's bank list so the view
        /// can build the bank radio buttons.
        /// </summary>
        public Action<List<BankItem>> CreateBankListAction { get; set; }
        /// <summary>
        /// Provided by the view. Its Selected item supplies the bank key used in
        /// PayWithChoosenBank.
        /// </summary>
        public RadioGroup<BankItem> RadioGroup { get; set; }
        public bool ConfirmInBankContent
        {
            get
            {
                return this._confirmInBankContent;
            }
            set
            {
                base.SetProperty<bool>(ref this._confirmInBankContent, value, "ConfirmInBankContent");
            }
        }

        public bool ChooseBankContent
        {
            get
            {
                return this._chooseBankContent;
            }
            set
            {
                base.SetProperty<bool>(ref this._chooseBankContent, value, "ChooseBankContent");
            }
        }

        public bool FailureContent
        {
            get
            {
                return this._failureContent;
            }
            set
            {
                base.SetProperty<bool>(ref this._failureContent, value, "FailureContent");
            }
        }

        public bool IsVisiblePaymentRegulationNormal
        {
            get
            {
                return this._isVisiblePaymentRegulationNormal;
            }
            set
            {
                base.SetProperty<bool>(ref this._isVisiblePaymentRegulationNormal, value, "IsVisiblePaymentRegulationNormal");
            }
        }

        public bool SuccessContent
        {
            get
            {
                return this._successContent;
            }
            set
            {
                base.SetProperty<bool>(ref this._successContent, value, "SuccessContent");
            }
        }

        /// <summary>
        /// Computed, not stored: the change is raised from RadioGroup_OnRadioSelectionChanged each
        /// time the selection changes.
        /// </summary>
        public bool IsPaymentWithBankButtonEnabled
        {
            get
            {
                return (this.RadioGroup != null) && (this.RadioGroup.Selected != null);
            }
        }

        /// <summary>
        /// True only for a non-blank code of exactly six characters, so "12345" gives false and
        /// "123456" gives true. Whether the characters are digits is checked later in
        /// PayOnlineClicked.
        /// </summary>
        public bool IsPaymentButtonEnabled
        {
            get
            {
                return (!string.IsNullOrWhiteSpace(this._blikCode) && (this._blikCode.Length == BLIK_MAX_LENGTH));
            }
        }

        public bool CodeContent
        {
            get
            {
                return this._codeContent;
            }
            set
            {
                base.SetProperty<bool>(ref this._codeContent, value, "CodeContent");
            }
        }

        public bool IsWaitingForAccept
        {
            get
            {
                return this._IsWaitingForAccept;
            }
            set
            {
                base.SetProperty<bool>(ref this._IsWaitingForAccept, value, "IsWaitingForAccept");
            }
        }

        public decimal AmountToPaid
        {
            get
            {
                return this._amountToPaid;
            }
            set
            {
                base.SetProperty<decimal>(ref this._amountToPaid, value, "AmountToPaid");
            }
        }

        public ObservableCollection<LabeledValueItem> BlikSummaryData
        {
            get
            {
                return this._blikSummaryData;
            }
            set
            {
                base.SetProperty<ObservableCollection<LabeledValueItem>>(ref this._blikSummaryData, value, "BlikSummaryData");
            }
        }

        public BlikPaymentCommonViewModel()
        {
            this.PaymentButtonCommand = new Command(PayOnlineClicked);
            this.SuccessButtonCommand = new Command(new global::System.Action<object>(this.SuccessButtonClicked));
            this.BlikPaymentAgainCommand = new Command(new global::System.Action<object>(this.AgainButtonClicked));
            this.CancelButtonCommand = new Command(new global::System.Action<object>(this.CancelButtonClicked));
            this.PaymentWithBankButtonCommand = new Command(new global::System.Action(this.PayWithChoosenBank));
            this.CopyBlikButtonCommand = new Command(new global::System.Action<object>(this.CopyBlikClicked));
            // Example: with BlikCode "123", key -1 gives "12" and key 7 gives "1237". Once the
            // code has six characters, further digits are ignored and only deletion changes it.
            this.KeyboardButtonCommand = new Command<int>(delegate(int key) {
                if (key < 0)
                {
                    if (this.BlikCode.Length > 0)
                    {
                        this.BlikCode = this.BlikCode.Substring(0, this.BlikCode.Length - 1);
                    }
                }
                else if (this.BlikCode.Length < BLIK_MAX_LENGTH)
                {
                    this.BlikCode = this.BlikCode + key.ToString();
                }
            });
        }

        /// <summary>
        /// Copies the payment inputs from a PaymentMethodBundle. Any other bundle type is ignored
        /// and the fields keep their current values.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            PaymentMethodBundle bundle2 = bundle as PaymentMethodBundle;
            if (bundle2 != null)
            {
                this._blikMethodType = bundle2.BlikMethodType;
                this._amountToPaid = bundle2.PaymentSummaryAmount;
                this._unpaidInvoices = bundle2.UnpaidInvoices;
            }
        }

        /// <summary>
        /// Pays through the bank chosen on the choose-bank panel. The request carries the selected
        /// bank's BlikAMKey and no code. Selected must be non-null here, because the enabling rule
        /// above only allows the button when a bank is selected.
        /// </summary>
        private async void PayWithChoosenBank()
        {
            this.ChangeViewProgressState(true);

            BankItem item = this.RadioGroup.Selected;
            ApiAppObjects.SetPaymentTransactionBase request;
            // Fixed-service users are identified by their account id and mobile users by the last
            // used product's id. The same split appears in every request this class builds.
            if (this._userManager.ActiveUser.IsFixPaymentService)
            {
                request = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.FIX, this._userManager.ActiveUser.CurrentUserAccId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), null, null, item.BlikAMKey);
            }
            else
            {
                request = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.MOBILE, LastUsedProduct.mSecondApiId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), null, null, item.BlikAMKey);
            }

            request= (await _apiInterface.GetData(request) as ApiAppObjects.SetPaymentTransactionBase);

            // Any error or any status other than SUCCESS shows the failure screen. Unlike
            // the one-click path, there is no authorisation retry here.
            if ((request.ApiDataError.ErrorCode == 0) && (request.Status == PaymentStatusType.SUCCESS))
            {

                this.CheckPaymentStatus(request.PaymentId, WordingExtension.Value(Str.PAGE_BLIKCOMMON_CONFIRM_IN_BANK));
            }
            else
            {
                this.ShowContent(BlikContentType.FAILURE, null);
                this.ChangeViewProgressState(false);
            }
        }

        /// <summary>
        /// Starts or retries a one-click payment. Without authInfo any kept request is dropped and
        /// a new one is built with OneClickType.T. With authInfo the kept request is authorised and
        /// sent again.
        /// </summary>
        public async Task MakeOneClick(string authInfo = null)
        {
            this.ChangeViewProgressState(true);

            // A call with no authInfo always starts from a new request, so a stale response from
            // an earlier attempt is never resent.
            if (string.IsNullOrEmpty(authInfo) && (this._paymentRequest != null))
            {
                this._paymentRequest = null;
            }

            this._isMakeOneClickRequestAuthorize = false;
            if (this._paymentRequest == null)
            {
                if (this._userManager.ActiveUser.IsFixPaymentService)
                {
                    this._paymentRequest = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.FIX, this._userManager.ActiveUser.CurrentUserAccId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), null, new OneClickType?(OneClickType.T), null);
                }
                else
                {
                    this._paymentRequest = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.MOBILE, LastUsedProduct.mSecondApiId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), null, new OneClickType?(OneClickType.T), null);
                }
            }
            else if (authInfo != null)
            {
                this._paymentRequest.Authorize(authInfo);
            }

            ApiBaseObject apiObj = await _apiInterface.GetData(this._paymentRequest);
            // The response replaces the kept request. If an auth error follows, the object
            // SetAccountCode later authorises is the server's response.
            this._paymentRequest= apiObj as ApiAppObjects.SetPaymentTransactionBase;
            if (this._paymentRequest.ApiDataError.ErrorCode == 0)
            {
                // SUCCESS hands over to polling. CheckPaymentStatus turns the progress indicator
                // off, which is why this path can return early.
                if (this._paymentRequest.Status == PaymentStatusType.SUCCESS)
                {
                    this.CheckPaymentStatus(this._paymentRequest.PaymentId, WordingExtension.Value(Str.PAGE_BLIKCOMMON_CONFIRM_IN_BANK));
                    return;
                }
                else if (this._paymentRequest.Status == PaymentStatusType.CHOOSE_BANK)
                {
                    // CHOOSE_BANK means the server wants the user to pick a bank from the returned
                    // list before PayWithChoosenBank continues.
                    this.ShowChooseBankContent(this._paymentRequest.BankList);
                }
                else
                {
                    // Any other status, and any error that is not about authorisation, falls back
                    // to manual code entry instead of the failure panel.
                    this.ShowContent(BlikContentType.CODE, null);
                }
            }
            else if (((this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED) || (this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE)) || (this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE))
            {
                // These three errors mean an account code must be entered. ShowError presents
                // that, and the flag routes the code back here through SetAccountCode.
                this._isMakeOneClickRequestAuthorize = true;
                ShowError(_paymentRequest);
            }
            else
            {
                this.ShowContent(BlikContentType.CODE, null);
            }

            this.ChangeViewProgressState(false);
        }

        /// <summary>
        /// Pays with the typed BLIK code. rememberCode decides whether the request asks to keep the
        /// code for one-click use (T) or not (N). The authInfo handling matches MakeOneClick, and
        /// failures other than authorisation show the failure panel.
        /// </summary>
        private async void PayByCode(bool rememberCode, string authInfo = null)
        {
            this.ChangeViewProgressState(true);
            // LOADING has no case in ShowContent, so every panel is hidden while the request runs.
            this.ShowContent(BlikContentType.LOADING, null);

            this._isPayByCodeRequestAuthorize = false;
            if (string.IsNullOrEmpty(authInfo) && (this._paymentRequest != null))
            {
                this._paymentRequest = null;
            }

            if (this._paymentRequest == null)
            {
                if (this._userManager.ActiveUser.IsFixPaymentService)
                {
                    this._paymentRequest = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.FIX, this._userManager.ActiveUser.CurrentUserAccId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), this._blikCode, new OneClickType?(rememberCode ? OneClickType.T : OneClickType.N), null);
                }
                else
                {
                    this._paymentRequest = ApiAppObjects.SetPaymentTransactionBase.CreateRequest(UserLayer.UserType.MOBILE, LastUsedProduct.mSecondApiId, this._unpaidInvoices, new PaymentMethodType?(PaymentMethodType.BLIK), this._blikCode, new OneClickType?(rememberCode ? OneClickType.T : OneClickType.N), null);
                }
            }
            else if (authInfo != null)
            {
                this._paymentRequest.Authorize(authInfo);
            }

            ApiBaseObject apiObj = await _apiInterface.GetData(this._paymentRequest);
            this._paymentRequest = apiObj as ApiAppObjects.SetPaymentTransactionBase;
            if ((this._paymentRequest.ApiDataError.ErrorCode == 0) && (this._paymentRequest.Status == PaymentStatusType.SUCCESS))
            {
                // This path uses the remember-code confirmation wording, since the request may
                // have asked to keep the code.
                this.CheckPaymentStatus(this._paymentRequest.PaymentId, WordingExtension.Value(Str.PAGE_BLIKCOMMON_CONFIRM_IN_BANK_AND_REMEMBER));
                return;
            }
            else if (((this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED) || (this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE)) || (this._paymentRequest.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE))
            {
                this._isPayByCodeRequestAuthorize = true;
                // Stored so that the retry from SetAccountCode sends the same OneClickType as this
                // attempt.
                this._rememberCardForRequestAuthorize = rememberCode;
                ShowError(_paymentRequest);
            }
            else
            {
                this.ShowContent(BlikContentType.FAILURE, null);
            }

            this.ChangeViewProgressState(false);
        }

        /// <summary>
        /// Shows the confirm-in-bank panel, then polls the payment status. The first check comes
        /// after 10 seconds and later checks come every 5000 ms, until the status is COMPLETED or
        /// CANCELED, the token times out, or another caller clears CancellationToken.
        /// </summary>
        protected async void CheckPaymentStatus(string paymentId, string confirmText)
        {
            this.BlikPaymentConfirmInBankAppInformation = confirmText;
            this.ShowContent(BlikContentType.CONFIRM_IN_BANK_APP, null);
            this.ChangeViewProgressState(false);
            // With no payment id nothing is polled, and the confirm panel stays up.
            if (!string.IsNullOrEmpty(paymentId))
            {
                // The token requests cancellation by itself after the configured status-checking
                // timeout, which ends the loop below.
                CancellationTokenSource tokenSource = new CancellationTokenSource(GlobalSettings.BlikPaymentStatusCheckingTimeOut.Value);
                this.CancellationToken = tokenSource;
                await Task.Delay(10000);

                while ((this.CancellationToken != null) && !this.CancellationToken.IsCancellationRequested)
                {

                    ApiAppObjects.GetPaymentStatusBase paymentStatusRequest = ApiAppObjects.GetPaymentStatusBase.CreateRequest(this._userManager.ActiveUser.IsFixPaymentService ? UserLayer.UserType.FIX : UserLayer.UserType.MOBILE, paymentId, LastUsedProduct.mSecondApiId);                    
                    paymentStatusRequest = (await _apiInterface.GetData(paymentStatusRequest) as ApiAppObjects.GetPaymentStatusBase);
                    
                    if (paymentStatusRequest.ApiDataError.ErrorCode == 0)
                    {

                        // COMPLETED refreshes data and shows success. CANCELED shows the failure
                        // panel with the server's description. Any other status, or an API error,
                        // just waits and polls again.
                        if ((paymentStatusRequest.Status == PaymentStatusType.COMPLETED) || (paymentStatusRequest.Status == PaymentStatusType.CANCELED))
                        {
                            if (paymentStatusRequest.Status == PaymentStatusType.COMPLETED)
                            {
                                await this.UpdateData(true);
                            }
                            else
                            {
                                this.ShowContent(BlikContentType.FAILURE, paymentStatusRequest.StatusDescription);
                            }
                            this.CancellationToken = null;
                            this.ChangeViewProgressState(false);
                            return;
                        }
                    }
                    await Task.Delay(0x1388);
                }

                // The timeout handling runs only if this session is still the current one. After a
                // back press CancellationToken is null, and if another check has started it holds
                // a new source, so in both cases nothing more happens.
                if (this.CancellationToken == tokenSource)
                {
                    this.CancellationToken = null;
                    await this.CheckingPaymentStatusTimeOut();
                }
            }
            this.ChangeViewProgressState(false);
        }

        /// <summary>
        /// Invalidates the cached invoice and balance data (fixed) or the cover-page and
        /// info-service data (mobile), then fetches it again so later screens reflect the payment.
        /// </summary>
        private async Task UpdateData(bool showSuccessContent = true)
        {
            if (this._userManager.ActiveUser.IsFixPaymentService)
            {
                await this._apiInterface.InvalidateCache(new ApiDataTypes[] { ApiDataTypes.F_GET_INVOICES, ApiDataTypes.F_GET_BALLANCE });
                await this._apiInterface.GetData(new ApiAppObjects.Fix.GetInvoices(new List<string> { this._userManager.ActiveUser.CurrentUserAccId, }));
                await this._apiInterface.GetData(new ApiAppObjects.Fix.GetBallance(new List<string> { this._userManager.ActiveUser.CurrentUserAccId }));
            }
            else
            {
                await this._apiInterface.InvalidateCache(new ApiDataTypes[] { ApiDataTypes.M_GET_COVER_PAGES, ApiDataTypes.M_GET_NEW_INFOSERVICES });
                await this._apiInterface.GetData(new ApiAppObjects.Mob.GetCoverPages(LastUsedProduct.mSecondApiId, null, null));
                await this._apiInterface.GetData(new ApiAppObjects.Mob.GetNewInfoservicesAPI(LastUsedProduct.mSecondApiId));
            }
            if (showSuccessContent)
            {
                this.ShowContent(BlikContentType.SUCCESS, null);
            }
        }

        /// <summary>
        /// Routes an entered account code to whichever payment flow is waiting for authorisation. A
        /// flow counts only while its flag is set and a request is kept; otherwise the base
        /// handling applies.
        /// </summary>
        public async override Task SetAccountCode(string code)
        {
            if (this._isMakeOneClickRequestAuthorize && (this._paymentRequest != null))
            {
                this.AccountCodeTileVisibility = false;
                await MakeOneClick(code);
            }
            else if (this._isPayByCodeRequestAuthorize && (this._paymentRequest != null))
            {
                this.AccountCodeTileVisibility = false;
                // Not awaited, because PayByCode is async void. This method returns as soon as the
                // request has started.
                this.PayByCode(this._rememberCardForRequestAuthorize, code);
            }
            else
            {
                await base.SetAccountCode(code);
            }
        }

        /// <summary>
        /// Handles the pay button. The code must parse as an Int32 and be exactly six characters
        /// long, so "12a456" or "12345" brings up the invalid-code alert. A valid code is always
        /// sent with rememberCode true.
        /// </summary>
        protected async void PayOnlineClicked()
        {
            int parsed;
            if (!Int32.TryParse(this._blikCode, out parsed) || this._blikCode.Length != BLIK_MAX_LENGTH)
            {
                await base.DisplayAlert(WordingExtension.Value(Str.PAGE_BLIKCOMMON_INVALID_CODE), null, null, null, null, false, false);
            }
            else
            {
                this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik kod blik");
                // The keyboard service is optional. If it is not registered, the keyboard is
                // simply not hidden.
                DependencyService.Get<IKeyboard>(DependencyFetchTarget.GlobalInstance)?.HideKeyboard();
                PayByCode(true, null);
            }
        }

        /// <summary>
        /// Runs when polling times out without a final status. It refreshes data without the
        /// success panel, tells the user the status could not be checked and goes to the invoice
        /// page.
        /// </summary>
        protected async Task CheckingPaymentStatusTimeOut()
        {
            await UpdateData(false);
            await DisplayAlert(WordingExtension.Value(Str.INFO_CHECKING_PAYMENT_STATUS_FAILED), null, null, null, null, false, false);
            App.ShowMainScreen<InvoicePage>(null, false);
        }

        protected virtual void SuccessButtonClicked(object obj)
        {
            App.ShowMainScreen<InvoicePage>(null,false);
        }

        /// <summary>
        /// Stops any status polling before leaving. From the success panel it goes to the invoice
        /// page instead of stepping back. The return value is always false.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            this.CancellationToken?.Cancel();
            this.CancellationToken = null;
            if (this.SuccessContent)
            {
                App.ShowMainScreen<InvoicePage>(null,false);
            }
            else
            {
                RemovePreviousPageFromNavigationStackAndGoBack();
            }
            return false;
        }

        private void AgainButtonClicked(object obj)
        {
            this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik błąd kod blik");
            this.BlikCode = string.Empty;
            this.ShowContent(BlikContentType.CODE, null);
        }

        private async void CancelButtonClicked(object obj)
        {
            this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik błąd anuluj");
            await RemovePreviousPageFromNavigationStackAndGoBack();
        }

        /// <summary>
        /// Accepts clipboard text of at most six characters where every character is a digit, for
        /// example "123456". Anything else, or no clipboard value, shows the wrong-code snackbar.
        /// </summary>
        private void CopyBlikClicked(object obj)
        {
            string valueFromClipBoard = DependencyService.Get<IPlatformUtils>(DependencyFetchTarget.GlobalInstance).GetValueFromClipBoard();
            if (valueFromClipBoard != null)
            {
                if (valueFromClipBoard.Length < 7 && IsNumber(valueFromClipBoard))
                {
                    this.BlikCode = valueFromClipBoard;
                    return;
                }
            }

            this.ShowSnackBar(WordingExtension.Value(Str.PAGE_BLIKCOMMON_WRONG_CODE), null, null, 0xfa0);
        }

        /// <summary>
        /// Uses LINQ All, so an empty string counts as a number.
        /// </summary>
        private bool IsNumber(string text)
        {
            return text.Cast<char>().All(new Func<char, bool>(char.IsDigit));
        }

        /// <summary>
        /// Returning from the account-code tile skips the refresh, because RefreshData would show
        /// code entry again or start a new one-click request, which drops the request waiting for
        /// authorisation. Returning with IsBack also skips it.
        /// </summary>
        internal async override Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            if (this.IsFromAccountCodeTile)
            {
                this.IsFromAccountCodeTile = false;
            }
            else if (!this.IsBack)
            {
                await this.RefreshData(null);
            }
        }

        /// <summary>
        /// CODE goes straight to code entry. ONE_CLICK asks the user to choose, with one handler
        /// that reloads code entry and one that starts MakeOneClick. The extra lambda also reloads
        /// code entry. Other method types do nothing.
        /// </summary>
        public async override Task RefreshData(string authInfo = null)
        {
            await Task.FromResult<bool>(false);
            if (this._blikMethodType == BlikMethodType.CODE)
            {
                await this.ReloadData();
            }
            else if (this._blikMethodType == BlikMethodType.ONE_CLICK)
            {
                await base.DisplayAlertTwoButtons(WordingExtension.Value(Str.PAGE_BLIKCOMMON_CHOOSE_BLIK_PAYMENT), WordingExtension.Value(Str.PAGE_BLIKCOMMON_ENTER_CODE), WordingExtension.Value(Str.RememberBlikMethodInfo), async delegate {
                    this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik wprawdź kod");
                    await this.ReloadData();
                }, async delegate {
                    this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik zapamiętany blik");
                    await this.MakeOneClick(null);
                }, WordingExtension.Value(Str.PAGE_BLIKCOMMON_CHOOSE_BLIK_TITLE), async () => await this.ReloadData(), null, true);
            }
        }

        /// <summary>
        /// Clears every visibility flag first, so exactly one panel is shown after the switch, or
        /// none for LOADING and REGULATION_ONE_CLICK. CONFIRM_IN_BANK_APP sets two flags.
        /// </summary>
        protected void ShowContent(BlikContentType contentType, string errorDescription = null)
        {
            this.CodeContent = false;
            this.SuccessContent = false;
            this.FailureContent = false;
            this.ChooseBankContent = false;
            this.ConfirmInBankContent = false;
            this.IsWaitingForAccept = false;
            this.IsVisiblePaymentRegulationNormal = false;
            switch (contentType)
            {
                case BlikContentType.SUCCESS:
                    this.SuccessContent = true;
                    break;
                case BlikContentType.CODE:
                    this.CodeContent = true;
                    break;
                case BlikContentType.FAILURE:
                    this._analyticsService.TrackAction("Click", "Faktury", "płatności online blik błąd kod blik");
                    // A null description falls back to the generic failure wording, so the panel
                    // never shows an empty message from this path.
                    this.ErrorDescription = errorDescription ?? WordingExtension.Value(Str.PAGE_BLIKCOMMON_FAILURE);
                    this.FailureContent = true;
                    break;
                case BlikContentType.CHOOSE_BANK:
                    this.ChooseBankContent = true;
                    break;
                case BlikContentType.CONFIRM_IN_BANK_APP:
                    this.IsWaitingForAccept = true;
                    this.ConfirmInBankContent = true;
                    break;
                case BlikContentType.REGULATION_NORMAL:
                    this.IsVisiblePaymentRegulationNormal = true;
                    break;
            }
        }

        /// <summary>
        /// Lets the view build the bank buttons, subscribes to selection changes so the
        /// pay-with-bank button's state updates, then shows the choose-bank panel. RadioGroup must
        /// be set by then, since it is dereferenced here.
        /// </summary>
        public void ShowChooseBankContent(List<BankItem> bankList)
        {
            this.CreateBankListAction?.Invoke(bankList);
            this.RadioGroup.OnRadioSelectionChanged += new RadioGroup<BankItem>.OnRadioSelectionChangedDelegate(this.RadioGroup_OnRadioSelectionChanged);
            this.ShowContent(BlikContentType.CHOOSE_BANK, null);
        }

        private void RadioGroup_OnRadioSelectionChanged(BankItem key)
        {
            this.OnPropertyChanged("IsPaymentWithBankButtonEnabled");
        }

        /// <summary>
        /// Builds the summary with a single row: the amount to pay, formatted through the currency
        /// wording. It then shows code entry and hides the progress indicator.
        /// </summary>
        public void CreatePaymentData()
        {
            ObservableCollection<LabeledValueItem> list = new ObservableCollection<LabeledValueItem>();
            list.Add(new LabeledValueItem(WordingExtension.Value(Str.PaymentSummaryAmount), WordingExtension.Value(Str.MiscCurrency, this.AmountToPaid)));
            this.BlikSummaryData = list;
            this.ShowContent(BlikContentType.CODE,null);
            this.ChangeViewProgressState(false);
        }

        /// <summary>
        /// Turns on the progress indicator, and CreatePaymentData turns it off again once the
        /// summary and the code panel are ready.
        /// </summary>
        public async override Task ReloadData()
        {
            await Task.FromResult<bool>(false);
            this.ChangeViewProgressState(true);
            this.CreatePaymentData();
        }
    }
}
