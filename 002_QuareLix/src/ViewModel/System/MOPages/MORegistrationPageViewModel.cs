/*
 * Drives a multi-step account registration page. A customer number is verified with the backend,
 * then an SMS or PIN code is checked, then backend-supplied form fields are filled in. Finally the
 * chosen login is validated and the account is created. SetPageStep switches which tiles are
 * visible and resets per-step state, and most API calls are preceded by the IN_PROGRESS step.
 * Values learned in earlier steps (user key, user type, number, field list) are kept in private
 * fields and reused by later calls, so the steps have to run in order; the view is driven through
 * the public Action callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.UserLayer;
using QuareLix.DataModel.UserLayerHelpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    internal class MORegistrationPageViewModel : BaseViewModel
    {
        #region Enums
        /// <summary>
        /// Steps of the flow, each mapped by SetPageStep to a set of visible tiles. IN_PROGRESS
        /// hides every tile and turns the progress indicator on while a request runs.
        /// </summary>
        private enum PageStep
        {
            VERYFICATION,
            SMS_PIN,
            REGISTRATION,
            SUCCESS,
            IN_PROGRESS
        };
        #endregion

        #region variables
        /// <summary>
        /// Command for the Next Click on 1 step
        /// </summary>
        public ICommand NextVeryficationButtonCommand { get; protected set; }
        /// <summary>
        /// Command for the Create Click
        /// </summary>
        public ICommand CreateButtonCommand { get; protected set; }
        /// <summary>
        /// Command for the Send Again Click
        /// </summary>
        public ICommand SendAgainCommand { get; protected set; }
        /// <summary>
        /// Command for the Login Click
        /// </summary>
        public ICommand LoginCommand { get; protected set; }
        /// <summary>
        /// ManageTitle from view
        /// </summary>
        public Action<bool> ManageTitleAction { get; set; }
        /// <summary>
        /// PageTitles
        /// </summary>
        public Action<string> PageTitles { get; set; }
        /// <summary>
        /// ManageRegistrationUserType
        /// </summary>
        public Action<UserType> ManageRegistrationUserTypeAction { get; set; }
        /// <summary>
        /// Action for create account
        /// </summary>
        public Action CreateAccountAction { get; set; }
        /// <summary>
        /// Info about login error set to save login object position
        /// </summary>
        public Action<bool> SetLoginStatusAction { get; set; }
        /// <summary>
        /// The method that generates the fields
        /// </summary>
        public Action<List<RegistrationFields>, bool> GenerateRegistrationFieldsAction { get; set; }
        /// <summary>
        /// Suggestions list for login
        /// </summary>
        public List<string> LoginSuggestions { get; set; }
        /// <summary>
        /// SetSuggestions
        /// </summary>
        public Action<List<string>> SetSuggestionsAction { get; set; }
        /// <summary>
        /// Finish
        /// </summary>
        public Action FinishRegistrationAction { get; set; }
        #endregion

        #region backing_fields
        /// <summary>
        /// Starts true so the first step's tile is shown even before OnAppearing calls SetPageStep.
        /// </summary>
        private bool _isVeryficationTileVisibility = true;
        private InputStatus _isStatusType;
        private bool _isShowRetry = true;
        private string _errorMessageText = string.Empty;
        private string _registrationNumberBoxText = string.Empty;
        private string _registrationAuthBoxTitleText = string.Empty;
        private string _registrationAuthBoxText = string.Empty;
        private string _registrationNumberStepRegistrationText = string.Empty;
        private string _loginErrorText = string.Empty;
        private bool _isSMSTileVisibility;
        private bool _isRVPButtonNextStep1IsEnabled;
        private bool _isRVPButtonNextStep2IsEnabled;
        private bool _isRegistrationAuthPanelVisibility;
        private bool _isRegistrationTileVisibility;
        private bool _isSuccsesTileVisibility;
        private bool _isLoginErrorVisibility;
        /// <summary>
        /// Login error code read only by the REGISTRATION step. Following the strings SetPageStep
        /// picks, 0 means no error, 1 login exists, 2 too short, 3 too long, 4 invalid and 5 the
        /// default load error. Being static, it is shared by every instance of this view model.
        /// </summary>
        private static int _loginErrorType;
        #endregion

        #region Private Properties

        /// <summary>
        /// User key form api action
        /// </summary>
        private string _userKey;
        /// <summary>
        /// User pass
        /// </summary>
        private string _userPass;
        /// <summary>
        /// number to registration (first registration step)
        /// </summary>
        private string _numberToRegister;
        /// <summary>
        /// Number form login screen on AL user
        /// </summary>
        private string _registrationNumber;
        /// <summary>
        /// Temporary list of dynamic objects
        /// </summary>
        private List<RegistrationFields> _referenceToDynamicObjectsFields = new List<RegistrationFields>();
        /// <summary>
        /// User type from backend
        /// </summary>
        private UserType _userType;
        /// <summary>
        /// This property is used after press back; 
        /// If the user has tried to registar then it cannot be back to login type page but after registration can be back normally
        /// </summary>
        private bool _userAlreadyTryReg;
        /// <summary>
        /// Navigation type - value aplied on constructor
        /// </summary>
        private RegistrationPageNavigationType _navigationType = RegistrationPageNavigationType.NORMAL;
        /// <summary>
        /// Actual page step
        /// </summary>
        private PageStep _pageStep;
        /// <summary>
        /// Status type of the input
        /// </summary>
        public InputStatus IsStatusType
        {
            get => _isStatusType;
            set => SetProperty(ref _isStatusType, value);
        }

        /// <summary>
        /// Determines if an error message is set
        /// </summary>
        public bool IsErrorMessage => !string.IsNullOrEmpty(ErrorMessageText);

        /// <summary>
        /// Show retry button
        /// </summary>
        public bool IsShowRetry
        {
            get => _isShowRetry;
            set => SetProperty(ref _isShowRetry, value);
        }

        /// <summary>
        /// ErrorMessageText
        /// </summary>
        public string ErrorMessageText
        {
            get => _errorMessageText;
            set => SetProperty(ref _errorMessageText, value);
        }

        /// <summary>
        /// PhoneNumber
        /// </summary>
        public string RegistrationNumberBoxText
        {
            get => _registrationNumberBoxText;
            set => SetProperty(ref _registrationNumberBoxText, value);
        }

        /// <summary>
        /// PhoneNumber Splitted
        /// </summary>
        public string RegistrationNumberBoxTextSplitted
        {
            get
            {
                string str = _registrationNumberBoxText;
                // Nine-character numbers are grouped in threes. "123456789" becomes "123456 789"
                // after the insert at 6 and then "123 456 789"; inserting at the higher index
                // first keeps index 3 on the same character. Any other length is returned
                // unchanged.
                return (str.Length != 9)
                    ? str
                    : str.Insert(6, " ").Insert(3, " ");
            }
        }

        /// <summary>
        /// Title for box in 2 step
        /// </summary>
        public string RegistrationAuthBoxTitleText
        {
            get => _registrationAuthBoxTitleText;
            set => SetProperty(ref _registrationAuthBoxTitleText, value);
        }

        /// <summary>
        /// RegistrationAuthBoxText
        /// </summary>
        public string RegistrationAuthBoxText
        {
            get => _registrationAuthBoxText;
            set => SetProperty(ref _registrationAuthBoxText, value);
        }

        /// <summary>
        /// RegistrationNumber for steps
        /// </summary>
        public string RegistrationNumberStepRegistrationText
        {
            get => _registrationNumberStepRegistrationText;
            set => SetProperty(ref _registrationNumberStepRegistrationText, value);
        }

        /// <summary>
        /// ErrorLoginMessageText
        /// </summary>
        public string LoginErrorText
        {
            get => _loginErrorText;
            set => SetProperty(ref _loginErrorText, value);
        }
        /// <summary>
        /// Visibility for veryfication step
        /// </summary>
        public bool IsVeryficationTileVisibility
        {
            get => _isVeryficationTileVisibility;
            set => SetProperty(ref _isVeryficationTileVisibility, value);
        }
        /// <summary>
        /// Visibility for sms step
        /// </summary>
        public bool IsSMSTileVisibility
        {
            get => _isSMSTileVisibility;
            set => SetProperty(ref _isSMSTileVisibility, value);
        }
        /// <summary>
        /// Next button for first step
        /// </summary>
        public bool IsRVPButtonNextStep1IsEnabled
        {
            get => _isRVPButtonNextStep1IsEnabled;
            set => SetProperty(ref _isRVPButtonNextStep1IsEnabled, value);
        }
        /// <summary>
        /// Next button for second step
        /// </summary>
        public bool IsRVPButtonNextStep2IsEnabled
        {
            get => _isRVPButtonNextStep2IsEnabled;
            set => SetProperty(ref _isRVPButtonNextStep2IsEnabled, value);
        }
        /// <summary>
        /// Visibility for authentication step
        /// </summary>
        public bool IsRegistrationAuthPanelVisibility
        {
            get => _isRegistrationAuthPanelVisibility;
            set => SetProperty(ref _isRegistrationAuthPanelVisibility, value);
        }
        /// <summary>
        /// Visibility for registration step
        /// </summary>
        public bool IsRegistrationTileVisibility
        {
            get => _isRegistrationTileVisibility;
            set => SetProperty(ref _isRegistrationTileVisibility, value);
        }
        /// <summary>
        /// IsSuccsesTileVisibility - registration is done sucessful
        /// </summary>
        public bool IsSuccsesTileVisibility
        {
            get => _isSuccsesTileVisibility;
            set => SetProperty(ref _isSuccsesTileVisibility, value);
        }
        /// <summary>
        /// Determines if the login error is visible or not
        /// </summary>
        public bool IsLoginErrorVisibility
        {
            get => _isLoginErrorVisibility;
            set => SetProperty(ref _isLoginErrorVisibility, value);
        }
        #endregion


        public MORegistrationPageViewModel()
        {
            IsLockPageAfterResumeEnabled = false;

            // One Next command serves both the number step and the PIN step, because
            // StartRegistration branches on _pageStep.
            NextVeryficationButtonCommand = new Command(StartRegistration);
            LoginCommand = new Command(() =>
            {
                FinishRegistrationAction?.Invoke();
            });
            // Re-sends the SMS with the user key kept from verification. If the send fails,
            // SmsStep returns the whole flow to the first step.
            SendAgainCommand = new Command(async(obj) =>
            {
                _analyticsService.TrackAction("Click", "Login", "rejestracja sms_ponów");
                await SmsStep();
            });
            // Account creation goes through the view's callback rather than calling CreateAccount
            // directly.
            CreateButtonCommand = new Command(() =>
            {
                CreateAccountAction?.Invoke();
            });
        }

        /// <summary>
        /// Fill the bundle
        /// </summary>
        /// <param name="bundle"></param>
        public override void Prepare(NavigationBundle bundle)
        {
            RegistrationBundle registrationBundle = bundle as RegistrationBundle;

            // Any other bundle type is ignored, which leaves NORMAL navigation and no preset
            // number, so the user has to type one.
            if (registrationBundle == null) return;

            _registrationNumber = registrationBundle.RegistrationNumber;
            _navigationType = registrationBundle.PageNavigationType;
        }
        private void InitializePage()
        {
            // Runs on every appearance, so cookies held by the API client are dropped and the flow
            // restarts at the verification step, discarding anything entered before.
            _apiInterface.DeleteCookies();
            // The list has to exist before SetPageStep runs, because the verification step calls
            // LoginSuggestions.Clear().
            LoginSuggestions = LoginSuggestions ?? new List<string>();
            SetPageStep(PageStep.VERYFICATION);
        }
        protected override NavBarMenuButtonType RequestedButtonType()
        {
            return NavBarMenuButtonType.Cancel;
        }
        /// <inheritdoc />
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            InitializePage();

            // A number handed over in the bundle skips typing. Verification starts at once with
            // that number, which StartRegistration prefers over the text box.
            if (!string.IsNullOrEmpty(_registrationNumber))
            {
                StartRegistration();
            }
        }
        /// <summary>
        /// Set Page Step for one per time visible
        /// </summary>
        /// <param name="pageStep"></param>
        private void SetPageStep(PageStep pageStep)
        {
            // _pageStep is stored first so that StartRegistration, reached through the same Next
            // command, can tell whether the PIN step is active. Error messages are cleared on
            // every transition.
            _pageStep = pageStep;
            ClearErrorMessages();

            switch (pageStep)
            {
                //Start reg step
                case PageStep.VERYFICATION:
                {
                    // Returning to the start forgets the key, number, type and code learned
                    // earlier, so no SMS or PIN check can run until a new number is verified.
                    _loginErrorType = 0;
                    LoginSuggestions.Clear();

                    _userKey = null;
                    _numberToRegister = null;
                    _userType = UserType.UNKNOWN;
                    _userPass = null;

                    RegistrationNumberBoxText = string.Empty;

                    ChangeViewProgressState(false);
                    IsVeryficationTileVisibility = true;
                    IsSMSTileVisibility = false;
                    IsRegistrationAuthPanelVisibility = false;
                    IsRegistrationTileVisibility = false;
                    IsSuccsesTileVisibility = false;
                    _analyticsService.TrackAction("Click", "Login", "rejestracja sms");
                }
                    break;

                //Send Sms and box pin
                case PageStep.SMS_PIN:
                {
                    _loginErrorType = 0;
                    LoginSuggestions.Clear();

                    ChangeViewProgressState(false);
                    IsVeryficationTileVisibility = false;
                    IsSMSTileVisibility = true;
                    // The PIN step is the only one that shows two elements, the SMS tile and the
                    // auth panel, at the same time.
                    IsRegistrationAuthPanelVisibility = true;
                    IsRegistrationTileVisibility = false;
                    IsSuccsesTileVisibility = false;
                    PageTitles?.Invoke(Str.MORegistrationPageTitleStep2.Value());

                    _analyticsService.TrackAction("Click", "Login", "rejestracja pin");
                }
                    break;

                //Registration boxes
                case PageStep.REGISTRATION:
                {
                    ChangeViewProgressState(false);
                    IsVeryficationTileVisibility = false;
                    IsSMSTileVisibility = false;
                    IsRegistrationAuthPanelVisibility = false;
                    IsRegistrationTileVisibility = true;
                    IsSuccsesTileVisibility = false;
                    PageTitles?.Invoke(Str.MORegistrationPageTitleStep3.Value());

                    string stringError = string.Empty;

                    // Unlike the other steps, REGISTRATION neither resets _loginErrorType nor
                    // clears the suggestions, because callers set both just before switching here.
                    // A code outside 1 to 5 yields an empty message.
                    switch (_loginErrorType)
                    {
                        case 1:
                            {
                                stringError = Str.LoginErrorExists.Value();
                            }
                            break;
                        case 2:
                            {
                                stringError = Str.LoginErrorToShort.Value();
                            }
                            break;
                        case 3:
                            {
                                stringError = Str.LoginErrorToLong.Value();
                            }
                            break;
                        case 4:
                            {
                                stringError = Str.LoginErrorInvalid.Value();
                            }
                            break;
                        case 5:
                            {
                                stringError = Str.LoadErrorDefaultContent.Value();
                            }
                            break;
                    }

                    LoginErrorText = stringError;
                    // For example, CreateAccount sets code 3, so the too-long text is shown, the
                    // flag is true and the view is told about it. With code 0 the text is empty
                    // and the flag is false.
                    IsLoginErrorVisibility = _loginErrorType != 0 && stringError != string.Empty;

                    SetLoginStatusAction?.Invoke(IsLoginErrorVisibility);
                }
                break;

                // two step registration ended
                case PageStep.SUCCESS:
                    {
                        _loginErrorType = 0;
                        LoginSuggestions.Clear();

                        ManageTitleAction?.Invoke(false);

                        ChangeViewProgressState(false);
                        IsVeryficationTileVisibility = false;
                        IsSMSTileVisibility = false;
                        IsRegistrationAuthPanelVisibility = false;
                        IsRegistrationTileVisibility = false;
                        IsSuccsesTileVisibility = true;
                        PageTitles?.Invoke(string.Empty);
                    }
                    break;

                //Show progress indicator 
                case PageStep.IN_PROGRESS:
                {
                    // Entering progress resets the login error code and the suggestions, so a
                    // caller that wants an error shown must set the code after switching here.
                    _loginErrorType = 0;
                    LoginSuggestions.Clear();

                    ChangeViewProgressState(true);
                    IsVeryficationTileVisibility = false;
                    IsSMSTileVisibility = false;
                    IsRegistrationAuthPanelVisibility = false;
                    IsRegistrationTileVisibility = false;
                    IsSuccsesTileVisibility = false;
                }
                    break;
            }

        }
        /// <summary>
        /// First step registration - vefification clicked
        /// </summary>

        public async void StartRegistration()
        {
            _analyticsService.TrackAction("Click", "Login", "rejestracja numer");
            _analyticsService.TrackAction("Click", "Login", "rejestracja formularz_dalej");

            // Set on every Next press, even one that later fails. HardwareButtons_BackPressed
            // reads it to block going back for AL_USER navigation.
            _userAlreadyTryReg = true;

            // On the PIN step the same button submits the typed code instead of a number.
            if (_pageStep == PageStep.SMS_PIN)
            {
                VerifiAuthenticationStep();
                return;
            }

            SetPageStep(PageStep.IN_PROGRESS);

            // A number from the bundle wins over the typed one. Both are trimmed, so " 123 " is
            // sent as "123".
            _numberToRegister = string.IsNullOrEmpty(_registrationNumber)
                ? RegistrationNumberBoxText.Trim()
                : _registrationNumber.Trim();

            VerifyCustomerNumber verifyCustomerNumber = await SendClientVeryfication(_numberToRegister);

            // ErrorCode 0 means success for every API object in this class. The key and type
            // stored here are required by SendSms, VerifiAuthenticationStep and
            // SendCreateCustomer.
            if (verifyCustomerNumber.ApiDataError.ErrorCode == 0)
            {
                _userKey = verifyCustomerNumber.mUserKey;
                _userType = verifyCustomerNumber.mCustomerAppType;

                switch (verifyCustomerNumber.mCustomerAppType)
                {
                    // Mobile customers are sent an SMS first and may ask for it again.
                    case UserType.MOBILE:
                        RegistrationAuthBoxTitleText = Str.vRVPRegistrationAuthBoxTitleMob.Value();
                        ManageRegistrationUserTypeAction?.Invoke(UserType.MOBILE);
                        IsShowRetry = true;
                        await SmsStep();
                        break;

                    // Fixed-line customers go straight to the code box without an SMS being sent,
                    // and the resend option is hidden.
                    case UserType.FIX:
                        RegistrationAuthBoxTitleText = Str.vRVPRegistrationAuthBoxTitleFix.Value();
                        ManageRegistrationUserTypeAction?.Invoke(UserType.FIX);
                        IsShowRetry = false;
                        SetPageStep(PageStep.SMS_PIN);
                        break;

                    default:
                        Log.d(this, "Not supported client type");
                        await DisplayAlert(Str.UnknowError.Value());
                        break;
                }
            }
            else
            {
                // A rejected number returns to the first step, which also clears the typed number,
                // and then shows the backend's description.
                SetPageStep(PageStep.VERYFICATION);
                await DisplayAlert(verifyCustomerNumber.ApiDataError.ErrorDescription);
            }
        }
        /// <summary>
        /// Send sms method steep
        /// </summary>
        /// <returns></returns>
        private async Task SmsStep()
        {
            SendRegistrationSms sendRegistrationSms = await SendSms();

            if (sendRegistrationSms.ApiDataError.ErrorCode == 0)
            {
                // On success the description returned by the backend is shown to the user before
                // the code box appears.
                await DisplayAlert(sendRegistrationSms.ApiDataError.ErrorDescription);
                SetPageStep(PageStep.SMS_PIN);
            }
            else
            {
                await DisplayAlert(Str.UnknowError.Value());
                // A failed send restarts from the first step, which clears _userKey, so the number
                // has to be verified again.
                SetPageStep(PageStep.VERYFICATION);
            }
        }
        /// <summary>
        /// Send sms to user
        /// </summary>
        /// <returns></returns>
        private async Task<SendRegistrationSms> SendSms()
        {
            // Relies on _userKey set by a successful StartRegistration.
            SendRegistrationSms sendRegistrationSms = new SendRegistrationSms(_userKey);
            sendRegistrationSms = await _apiInterface.GetData(sendRegistrationSms) as SendRegistrationSms;
            return sendRegistrationSms;
        }
        /// <summary>
        /// Method for verication SMS/PIN
        /// </summary>
        private async void VerifiAuthenticationStep()
        {
            SetPageStep(PageStep.IN_PROGRESS);

            // The typed code is trimmed and sent together with _userKey and _userType.
            _userPass = RegistrationAuthBoxText.Trim();

            // The verified number is copied so the registration step can display it.
            RegistrationNumberStepRegistrationText = _numberToRegister;

            VerifyAuthenticationData verifyAuthenticationData = await SendVerifiAuthentication(_userType, _userKey, _userPass);

            if (verifyAuthenticationData.ApiDataError.ErrorCode == 0)
            {
                DependencyService.Get<IKeyboard>()?.HideKeyboard();

                // The backend's field list is kept by reference. CreateAccount later sends this
                // same list and writes per-field errors into it. It is generated with flag false
                // here, while CreateAccount passes true when it re-renders the fields after
                // errors.
                _referenceToDynamicObjectsFields = verifyAuthenticationData.mFields;
                GenerateRegistrationFieldsAction?.Invoke(_referenceToDynamicObjectsFields, false);
                SetPageStep(PageStep.REGISTRATION);
            }
            else
            {
                await DisplayAlert(verifyAuthenticationData.ApiDataError.ErrorDescription);
                // A wrong code keeps the key and type, since SMS_PIN does not reset them, so the
                // user can try another code.
                SetPageStep(PageStep.SMS_PIN);
            }
        }
        /// <summary>
        /// Send veryfication number to backend
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private async Task<VerifyCustomerNumber> SendClientVeryfication(string number)
        {
            VerifyCustomerNumber verifyCustomerNumber = new VerifyCustomerNumber(number);
            verifyCustomerNumber = await _apiInterface.GetData(verifyCustomerNumber) as VerifyCustomerNumber;
            return verifyCustomerNumber;
        }
        /// <summary>
        /// Send sms and pin to backend
        /// </summary>
        /// <param name="userType"></param>
        /// <param name="userKey"></param>
        /// <param name="authPass"></param>
        /// <returns></returns>
        private async Task<VerifyAuthenticationData> SendVerifiAuthentication(UserType userType, string userKey, string authPass)
        {
            VerifyAuthenticationData verifyAuthenticationData = new VerifyAuthenticationData(userType, userKey, authPass);
            verifyAuthenticationData = await _apiInterface.GetData(verifyAuthenticationData) as VerifyAuthenticationData;
            return verifyAuthenticationData;
        }
        /// <summary>
        /// Send create customer account post to backend
        /// </summary>
        /// <param name="inputsList"></param>
        /// <returns></returns>
        private async Task<CreateCustomerAccountAPI> SendCreateCustomer(List<RegistrationFields> inputsList)
        {
            // The progress indicator is switched directly because the caller stays on the
            // REGISTRATION step during this request.
            ChangeViewProgressState(true);

            CreateCustomerAccountAPI createCustomerAccountApi = new CreateCustomerAccountAPI(_userType, _userKey, inputsList);
            createCustomerAccountApi = await _apiInterface.GetData(createCustomerAccountApi) as CreateCustomerAccountAPI;

            ChangeViewProgressState(false);

            return createCustomerAccountApi;
        }
        /// <summary>
        /// Generate suggestions for login
        /// </summary>
        /// <param name="login"></param>
        public async Task<ApiLoginSuggestions> CheckLogin(string login)
        {
            string json = string.Empty;
            // The raw JSON is parsed here rather than by the API client. A response that fails to
            // parse is logged and turned into null, which CreateAccount reports as code 5.
            json = await _apiInterface.GetJsonDataWithInputValue<ApiLoginSuggestions>(login);

            try
            {
                return JsonConvert.DeserializeObject<ApiLoginSuggestions>(json);
            }
            catch (JsonReaderException e)
            {
                Log.e(this, "Error while parsing json response", e);
                return null;
            }
        }
        /// <summary>
        /// Account creation - login field confirmed
        /// </summary>
        /// <param name="text"></param>
        public async Task CreateAccount(string text)
        {
            // Entering IN_PROGRESS resets _loginErrorType to 0, so each branch below sets its code
            // afterwards and switches back to REGISTRATION to display it.
            SetPageStep(PageStep.IN_PROGRESS);

            ApiLoginSuggestions loginSuggestions = await CheckLogin(text);

            if (loginSuggestions == null)
            {
                _loginErrorType = 5;
                SetPageStep(PageStep.REGISTRATION);

                return;
            }

            // A response without a login section is reported as too short, code 2.
            if (loginSuggestions.login == null)
            {
                _loginErrorType = 2;
                SetPageStep(PageStep.REGISTRATION);

                return;
            }

            // A login section without an acceptability part is reported as invalid, code 4.
            if (loginSuggestions.login.acceptable == null)
            {
                _loginErrorType = 4;
                SetPageStep(PageStep.REGISTRATION);

                return;
            }

            if (loginSuggestions.login.acceptable.IsValid == false)
            {
                // The flags are checked in order: too short gives 2, too long gives 3, and
                // anything else gives 4. A login flagged both short and long therefore gets code
                // 2.
                if (loginSuggestions.login.acceptable.IsToShort)
                {
                    _loginErrorType = 2;
                }
                else if (loginSuggestions.login.acceptable.IsToLong)
                {
                    _loginErrorType = 3;
                }
                else
                {
                    _loginErrorType = 4;
                }

                SetPageStep(PageStep.REGISTRATION);
                return;
            }

            if (loginSuggestions.login.acceptable.IsValid)
            {
                _loginErrorType = 0;

                //only for FIX type check Terms of use -> regulations checkbox
                if (_userType == UserType.FIX)
                {
                    // For FIX customers the last generated field is read as the terms-of-use
                    // checkbox. A null value passes, and only an explicit false blocks creation
                    // with an alert.
                    var valAssent = _referenceToDynamicObjectsFields[_referenceToDynamicObjectsFields.Count - 1]?.mValueAssent;
                    if (valAssent != null && !(bool) valAssent)
                    {
                        await DisplayAlert(Str.RegistrationPageRegulaminError.Value());
                        SetPageStep(PageStep.REGISTRATION);
                        return;
                    }
                }

                //available login
                if (loginSuggestions.login.available == null || !loginSuggestions.login.available.IsAvailable)
                {
                    // A missing or negative availability gives code 1. Backend propositions, if
                    // any, are loaded first, and they survive the switch because REGISTRATION does
                    // not clear the suggestions.
                    _loginErrorType = 1;
                    if (loginSuggestions.login.available?.propositions != null)
                    {
                        ReloadSuggestions(loginSuggestions.login.available.propositions);
                    }
                    SetPageStep(PageStep.REGISTRATION);
                }
                //register account
                else
                {
                    // The registration step is shown again with code 0, so no login error appears,
                    // before the create request runs under its own progress indicator.
                    SetPageStep(PageStep.REGISTRATION);
                    CreateCustomerAccountAPI createCustomerAccountApi = await SendCreateCustomer(_referenceToDynamicObjectsFields);

                    if (createCustomerAccountApi.ApiDataError.ErrorCode == 0)
                    {
                        SetPageStep(PageStep.SUCCESS);
                        _analyticsService.TrackAction("Click", "Login", "Rejestracja zakończono");
                    }
                    else
                    {
                        // Codes 111 and 131 carry per-field errors. Each local field takes the
                        // mError of the returned field with the same non-null mApiId, and fields
                        // without a match keep their previous error. The view then regenerates the
                        // fields with flag true.
                        if (createCustomerAccountApi.ApiDataError.ErrorCode == 111 || createCustomerAccountApi.ApiDataError.ErrorCode == 131)
                        {
                            SetPageStep(PageStep.REGISTRATION);

                            foreach (RegistrationFields field in _referenceToDynamicObjectsFields)
                            {
                                var findField = createCustomerAccountApi.mFields.FirstOrDefault(item => item.mApiId != null && item.mApiId.Equals(field.mApiId));
                                if (findField != null) field.mError = findField.mError;
                            }

                            GenerateRegistrationFieldsAction?.Invoke(_referenceToDynamicObjectsFields, true);
                        }
                        else
                        {
                            // Any other failure only shows the backend's description, and the page
                            // stays on the registration step set before the request.
                            await DisplayAlert(createCustomerAccountApi.ApiDataError.ErrorDescription);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reload suggestions from login text place
        /// </summary>
        /// <param name="list"></param>
        private void ReloadSuggestions(List<string> list)
        {
            // The same list instance is emptied, refilled and then handed to the view.
            LoginSuggestions.Clear();
            LoginSuggestions.AddRange(list);
            SetSuggestionsAction?.Invoke(LoginSuggestions);
        }
        /// <summary>
        /// Url to rules
        /// </summary>
        public void LabelTapped()
        {
            // Opens the rules address from GlobalSettings through the platform's URI handler.
            Device.OpenUri(new Uri(GlobalSettings.RulesUrl));
        }
        /// <summary>
        /// go to login type
        /// </summary>
        /// <param name="registrationLoginToFill"></param>
        public void GoToLogin(string registrationLoginToFill)
        {
            // The login is stored encrypted in the settings before the full login screen is shown,
            // marked as reached after registration.
            MOSetting.RegistrationNumberToFillInLogin.Save(registrationLoginToFill.EncryptString());
            App.ShowScreen<MOLoginPage>(new LoginBundle(LoginScreenType.FULL_LOGIN, LoginPageNavigationType.AFTER_REGISTRATION));
        }

        /// <summary>
        /// Hardware back button
        /// </summary>
        /// <returns></returns>
        public override bool HardwareButtons_BackPressed()
        {
            //check super - alerts etc
            base.HardwareButtons_BackPressed();

            //if AL user - we cannot go back after register input
            if (_navigationType == RegistrationPageNavigationType.AL_USER && _userAlreadyTryReg)
            {
                // The base call's result is ignored. For AL_USER navigation after any registration
                // attempt, the navigation stack is reset and the login type page is shown,
                // returning false. Every other case returns true.
                ResetNavigationStack();

                //back to login type when registration is not complete
                App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
                return false;
            }

            // normal usage of back process
            return true;
        }

        /// <summary>
        /// EvenhandTextChanged FirstStep
        /// </summary>
        /// <param name="text"></param>
        public void MOTextInput_TextChanged_FirstStep(string text)
        {
            // Next on the first step is enabled for any non-empty text, including whitespace only.
            // The number is trimmed later, before it is sent.
            IsRVPButtonNextStep1IsEnabled = !string.IsNullOrEmpty(text);
        }
        /// <summary>
        /// EvenhandTextChanged SecondStep
        /// </summary>
        /// <param name="text"></param>
        public void MOTextInput_TextChanged_SecondStep(string text)
        {
            IsRVPButtonNextStep2IsEnabled = !string.IsNullOrEmpty(text);

            //clear error messages
            if (IsErrorMessage && RegistrationAuthBoxText != text)
            {
                // Runs only when an error is shown and the new text differs from the bound
                // RegistrationAuthBoxText, so an event carrying the already bound value leaves the
                // error in place.
                ClearErrorMessages();
            }
        }
        /// <summary>
        /// Setups error message showed in View under textBox
        /// </summary>
        /// <param name="error"></param>
        /// <param name="type"></param>
        private void ShowErrorMessage(string error, InputStatus type)
        {
            // Pairs the message with an input status so the view can show both under the text box.
            ErrorMessageText = error;
            IsStatusType = type;
        }

        /// <summary>
        /// Clears displayed Error Messages
        /// </summary>
        private void ClearErrorMessages()
        {
            // Setting null makes IsErrorMessage false, and the status goes back to Default.
            ErrorMessageText = null;
            IsStatusType = InputStatus.Default;
        }
    }
}
