/*
 * Runs a multi-step password reset screen. The user enters a number, picks one of the verification
 * methods the server returns for it, enters an SMS or PIN code and then sets a new password;
 * choosing email jumps straight to a success screen instead. Each command handler checks its
 * input, switches to the in-progress step and sends a ResetPassword request through
 * _apiInterface.GetData. It then calls ShowPageStep with the next step, or with an earlier one
 * when the request fails. The number, the server's method list and the chosen method are kept in
 * fields and reused by later requests, so the steps only work in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;

using Xamarin.Forms;

using QuareLix.DataModel.Api;
using QuareLix.Controls;

namespace QuareLix.ViewModel.System
{
    public class RemindPasswordPageViewModel : BaseViewModel
    {

        #region constants

        /// <summary>
        /// API error code that CreateNewPassword treats as recoverable: the user stays on the
        /// fourth step with both password fields cleared.
        /// </summary>
        private static readonly int ERROR_UNFULFILLED_REQUIREMENETS_PASSWORD = 24;
        /// <summary>
        /// API error code that VerifyCode treats as recoverable, but only when the chosen method is
        /// SMS.
        /// </summary>
        private static readonly int ERROR_SMS_WRONG_CODE = 25;
        /// <summary>
        /// API error code that VerifyCode treats as recoverable, but only when the chosen method is
        /// PIN.
        /// </summary>
        private static readonly int ERROR_PIN_WRONG_CODE = 26;

        /// <summary>
        /// The flow is FIRST_STEP (number), SECOND_STEP (method choice), THIRD_STEP (code entry for
        /// SMS or PIN), FOURTH_STEP (new password), then SUCCESS. IN_PROGRESS is shown while a
        /// request is awaited.
        /// </summary>
        private enum PageStep
        {
            FIRST_STEP = 0,
            SECOND_STEP = 1,
            THIRD_STEP = 2,
            FOURTH_STEP = 3,
            SUCCESS = 4,
            IN_PROGRESS = 5
        }

        /// <summary>
        /// Chooses how ShowMessageError words the message. DEFAULT_ERROR has no case of its own
        /// there and falls to the generic unknown-error popup.
        /// </summary>
        private enum ErrorType {
            PASSWORD_DIFFERENT_REPEATED_PASSWORD = 0,
            EMPTY_FIELD = 1,
            API_ERROR = 2,
            DEFAULT_ERROR = 3
        }

        #endregion

        #region variables

        /// <summary>
        /// Current step, written only by ShowPageStep and read by HardwareButtons_BackPressed.
        /// </summary>
        private PageStep _pageStep;
        /// <summary>
        /// Method picked in the second step. ShowThirdStep stores it, and VerifyCode and
        /// CreateNewPassword reuse it, so it must be set before either runs.
        /// </summary>
        private verificationMethodType? _verificationType;
        /// <summary>
        /// Methods the server offered for the number. ShowSecondStep turns them into visible
        /// buttons.
        /// </summary>
        private List<verificationMethodType> _verificationMethod = new List<verificationMethodType>();
        /// <summary>
        /// Set from the navigation bundle in Prepare; when true, OnAppearing skips entering the
        /// number.
        /// </summary>
        private bool _isStartingFromSecondStep;

        /// <summary>
        /// Both start true so the number entry is visible before OnAppearing first calls
        /// ShowPageStep.
        /// </summary>
        bool _firstStepVisible = true;
        bool _firstAndSecondStepVisible = true;

        bool _smsButtonVisible;
        bool _pinButtonVisible;
        bool _emailButtonVisible;
        bool _repeatButtonVisible;

        bool _inProgressStepVisible;

        bool _secondStepVisible;

        bool _thirdStepVisible;

        bool _fourthStepVisible;

        bool _successStepVisible;

        /// <summary>
        /// True while the third step asks for a PIN and false for SMS, so the view can tell the two
        /// code entries apart.
        /// </summary>
        bool _IsPinType;

        /// <summary>
        /// Enabled flags driven by the text setters below: each follows whether its field currently
        /// has text.
        /// </summary>
        private bool _isInsertPasswordEnabled;
        private bool _isInsertSMSCodeEnabled;
        private bool _isInsertNewPasswordEnabled;

        string _rpStepTitleText = string.Empty;
        string _remindPTileNumberBoxText = string.Empty;
        string _fourthStepPasswordText = string.Empty;
        string _fourthStepRepeatedPasswordText = string.Empty;

        string _thirdStepDescText = string.Empty;
        string _thirdStepNumberDescText = string.Empty;
        string _thirdStepCodeDescText = string.Empty;
        string _thirdStepCodeText = string.Empty;

        private string _successTitleText = string.Empty;
        private string _successDescText = string.Empty;
        private string _successButtonText = string.Empty;

        ImageSource _image;
        string _ErrorMessageText = string.Empty;
        /// <summary>
        /// Status of the inline error; set with ErrorMessageText by ShowErrorMessage and reset by
        /// ClearErrors.
        /// </summary>
        private InputStatus _isStatusType;

        #endregion

        #region commands

        /// <summary>
        /// Each command wraps an async method in an async lambda, so the Command itself does not
        /// await the work.
        /// </summary>
        public ICommand RemindPTileButtonCommand { get; protected set; }
        public ICommand SmsTileButtonCommand { get; protected set; }
        public ICommand PinTileButtonCommand { get; protected set; }
        public ICommand EmailTileButtonCommand { get; protected set; }
        public ICommand LoginButtonCommand { get; protected set; }
        public ICommand CheckCodeTileButtonCommand { get; protected set; }
        public ICommand FourthStepButtonCommand { get; protected set; }

        #endregion

        #region properties

        /// <summary>
        /// Private, so only Prepare sets it; the view cannot bind to it.
        /// </summary>
        private bool IsStartingFromSecondStep{
            get
            {
                return _isStartingFromSecondStep;
            }
            set
            {
                SetProperty(ref _isStartingFromSecondStep, value);
            }
        }

        /// <summary>
        /// Set by the view; invoked after VerifyNumber finishes and when the nav bar button is
        /// pressed.
        /// </summary>
        public Action UnfocusControls { get; set; }

        /// <summary>
        /// The backing field holds only the EncryptString form of the text. The getter returns the
        /// DecryptString form, or null when the field is null or empty.
        /// </summary>
        public string FourthStepPasswordText {
            get
            {
                // An empty stored value reads back as null rather than an empty string, so callers
                // see null for "no password".
                return string.IsNullOrEmpty(_fourthStepPasswordText) ? null : _fourthStepPasswordText.DecryptString();
            }
            set
            {
                // Stores the new value when nothing is stored yet, or when it differs from the
                // decrypted stored value. Setting the same text again therefore leaves the field
                // untouched, and an empty or null value is stored as null.
                if (!string.IsNullOrEmpty(_fourthStepPasswordText) && value != _fourthStepPasswordText.DecryptString() || string.IsNullOrEmpty(_fourthStepPasswordText))
                {
                    SetProperty(ref _fourthStepPasswordText, string.IsNullOrEmpty(value) ? null : value.EncryptString());
                }


                // Runs on every set, even when nothing was stored. The submit button is enabled
                // only while both the password and the repeated password hold something.
                this.IsInsertNewPasswordEnabled = !string.IsNullOrEmpty(_fourthStepPasswordText) && !string.IsNullOrEmpty(_fourthStepRepeatedPasswordText);
            }
        }

        /// <summary>
        /// Mirrors FourthStepPasswordText: the field holds the encrypted repeated password and the
        /// getter decrypts it.
        /// </summary>
        public string FourthStepRepeatedPasswordText {
            get
            {
                return string.IsNullOrEmpty(_fourthStepRepeatedPasswordText) ? null : _fourthStepRepeatedPasswordText.DecryptString();
            }
            set
            {
                if (!string.IsNullOrEmpty(_fourthStepRepeatedPasswordText) && value != _fourthStepRepeatedPasswordText.DecryptString() || string.IsNullOrEmpty(_fourthStepRepeatedPasswordText))
                {
                    SetProperty(ref _fourthStepRepeatedPasswordText, string.IsNullOrEmpty(value) ? null : value.EncryptString());
                }

                // Same rule as for the first password: both fields must be non-empty to enable
                // submitting.
                this.IsInsertNewPasswordEnabled = !string.IsNullOrEmpty(_fourthStepPasswordText) && !string.IsNullOrEmpty(_fourthStepRepeatedPasswordText);
            }
        }

        public ImageSource Image
        {
            get
            {
                return _image;
            }
            set
            {
                SetProperty(ref _image, value);
            }
        }

        public string ThirdStepDescText
        {
            get
            {
                return _thirdStepDescText;
            }
            set
            {
                SetProperty(ref _thirdStepDescText, value);
            }
        }

        public string ThirdStepNumberDescText
        {
            get
            {
                return _thirdStepNumberDescText;
            }
            set
            {
                SetProperty(ref _thirdStepNumberDescText, value);
            }
        }

        public string ThirdStepCodeDescText
        {
            get
            {
                return _thirdStepCodeDescText;
            }
            set
            {
                SetProperty(ref _thirdStepCodeDescText, value);
            }
        }

        /// <summary>
        /// Code typed in the third step; VerifyCode trims it before sending.
        /// </summary>
        public string ThirdStepCodeText
        {
            get
            {                
                return _thirdStepCodeText;
            }
            set
            {
                SetProperty(ref _thirdStepCodeText, value);
                // Enables the verify button as soon as the code has at least one character; a code
                // of spaces also enables it, and VerifyCode rejects that case.
                IsInsertSMSCodeEnabled = _thirdStepCodeText.Length > 0;
            }
        }

        public bool SmsButtonVisible
        {
            get
            {
                return _smsButtonVisible;
            }
            set
            {
                SetProperty(ref _smsButtonVisible, value);
            }
        }

        public bool PinButtonVisible
        {
            get
            {
                return _pinButtonVisible;
            }
            set
            {
                SetProperty(ref _pinButtonVisible, value);
            }
        }

        public bool EmailButtonVisible
        {
            get
            {
                return _emailButtonVisible;
            }
            set
            {
                SetProperty(ref _emailButtonVisible, value);
            }
        }

        public bool RepeatButtonVisible
        {
            get
            {
                return _repeatButtonVisible;
            }
            set
            {
                SetProperty(ref _repeatButtonVisible, value);
            }
        }

        public string RPStepTitleText
        {
            get
            {
                return _rpStepTitleText;
            }
            set
            {
                SetProperty(ref _rpStepTitleText, value);
            }
        }
        /// <summary>
        /// Phone number typed in the first step and sent with every reset request. It can also come
        /// from the navigation bundle.
        /// </summary>
        public string RemindPTileNumberBoxText
        {
            get
            {
                return _remindPTileNumberBoxText;
            }
            set
            {
                SetProperty(ref _remindPTileNumberBoxText, value);
                // A single character enables the first-step button; VerifyNumber does the
                // whitespace check itself.
                IsInsertPasswordEnabled = _remindPTileNumberBoxText.Length > 0;
            }
        }

        public bool IsFirstStepVisible
        {
            get
            {
                return _firstStepVisible;
            }
            set
            {
                SetProperty(ref _firstStepVisible, value);
            }
        }

        public bool IsSecondStepVisible
        {
            get
            {
                return _secondStepVisible;
            }
            set
            {
                SetProperty(ref _secondStepVisible, value);
            }
        }

        public bool IsThirdStepVisible
        {
            get
            {
                return _thirdStepVisible;
            }
            set
            {
                SetProperty(ref _thirdStepVisible, value);
            }
        }

        public bool IsFourthStepVisible
        {
            get
            {
                return _fourthStepVisible;
            }
            set
            {
                SetProperty(ref _fourthStepVisible, value);
            }
        }

        public bool InProgressStepVisible
        {
            get
            {
                return _inProgressStepVisible;
            }
            set
            {
                SetProperty(ref _inProgressStepVisible, value);
            }
        }

        public bool SuccessStepVisible
        {
            get
            {
                return _successStepVisible;
            }
            set
            {
                SetProperty(ref _successStepVisible, value);
            }
        }

        public bool FirstAndSecondStepVisible
        {
            get
            {
                return _firstAndSecondStepVisible;
            }
            set
            {
                SetProperty(ref _firstAndSecondStepVisible, value);
            }
        }

        public string SuccessTitleText
        {
            get
            {
                return _successTitleText;
            }
            set
            {
                SetProperty(ref _successTitleText, value);
            }
        }

        public string SuccessDescText
        {
            get
            {
                return _successDescText;
            }
            set
            {
                SetProperty(ref _successDescText, value);
            }
        }

        public string SuccessButtonText
        {
            get
            {
                return _successButtonText;
            }
            set
            {
                SetProperty(ref _successButtonText, value);
            }
        }

        /// <summary>
        /// Set by the view to receive the page title for each step. The success step passes an
        /// empty string, and the first step does not call it at all.
        /// </summary>
        public Action<string> PageTitles;


        public bool IsInsertPasswordEnabled
        {
            get
            {
                return _isInsertPasswordEnabled;
            }
            set
            {
                SetProperty(ref _isInsertPasswordEnabled, value);
            }
        }

        public bool IsInsertSMSCodeEnabled
        {
            get
            {
                return _isInsertSMSCodeEnabled;
            }
            set
            {
                SetProperty(ref _isInsertSMSCodeEnabled, value);
            }
        }

        public bool IsInsertNewPasswordEnabled
        {
            get
            {
                return _isInsertNewPasswordEnabled;
            }
            set
            {
                SetProperty(ref _isInsertNewPasswordEnabled, value);
            }
        }

        public string ErrorMessageText
        {
            get
            {
                return _ErrorMessageText;
            }
            set
            {
                SetProperty(ref _ErrorMessageText, value);
            }
        }

        /// <summary>
        /// Computed from ErrorMessageText, so it is true whenever that text is non-empty.
        /// </summary>
        public bool IsErrorMessage
        {
            get
            {
                return !string.IsNullOrEmpty(_ErrorMessageText);
            }
        }

        public bool IsPinType
        {
            get
            {
                return _IsPinType;
            }
            set
            {
                SetProperty(ref _IsPinType, value);
            }
        }

        /// <summary>
        /// Validation status paired with the inline error text; ShowMessageError sets
        /// ValidationNegative for wrong SMS or PIN code messages.
        /// </summary>
        public InputStatus IsStatusType
        {
            get
            {
                return _isStatusType;
            }
            set
            {
                SetProperty(ref _isStatusType, value);
            }
        }

        #endregion

        /// <summary>
        /// Links each view command to its async step handler; the handlers move between steps by
        /// calling ShowPageStep.
        /// </summary>
        public RemindPasswordPageViewModel()
        {
            // Takes the accent brush from the app's "ColorThemeBackground" colour resource.
            MainAccentBrush = QuareLix.Utils.Common.GetResources<Color>("ColorThemeBackground");
            RemindPTileButtonCommand = new Command(async () => {
                await VerifyNumber();
            });

            // Only the SMS tile clears cookies and the inline error before requesting a reset. The
            // PIN and email tiles go straight to Unlock.
            SmsTileButtonCommand = new Command(async () => {
                _apiInterface.DeleteCookies();
                ClearErrors();
                await UnlockBySms();
            });

            PinTileButtonCommand = new Command(async () => {
                await UnlockByPin();
            });

            EmailTileButtonCommand = new Command(async () => {
                await UnlockByEmail();
            });

            LoginButtonCommand = new Command(async () =>
            {
                await BackToLogin();
            });

            CheckCodeTileButtonCommand = new Command(async () =>
            {
                await VerifyCode();
            });

            FourthStepButtonCommand = new Command(async () =>
            {
                await CreateNewPassword();
            });
        }

        /// <summary>
        /// Only a RemindPasswordBundle is used; any other bundle or null leaves the defaults, so
        /// the page starts at the first step.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            RemindPasswordBundle remindPasswordBundle = bundle as RemindPasswordBundle;
            if(remindPasswordBundle == null)
            {
                return;
            }

            this.IsStartingFromSecondStep = remindPasswordBundle.StartFromSecondStep;
            // The number set here is what OnAppearing sends when starting from the second step, so
            // Prepare has to run before OnAppearing.
            this.RemindPTileNumberBoxText = remindPasswordBundle.PhoneNumber;
        }

        /// <summary>
        /// Back from the second, third or fourth step returns to number entry. On the first,
        /// in-progress or success step it does nothing, and on every path it returns true.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            if (this._pageStep != PageStep.FIRST_STEP && this._pageStep != PageStep.IN_PROGRESS && this._pageStep != PageStep.SUCCESS)
            {
                this.ShowPageStep(PageStep.FIRST_STEP);
            }

            return true;
        }

        /// <summary>
        /// Loads the user picture, clears cookies, then shows either the number entry or, when the
        /// bundle asked for it, the method choice for the bundled number.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            this.Image = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(null, false, true);
            _apiInterface.DeleteCookies();

            if (this.IsStartingFromSecondStep)
            {

                // A ResetPassword built from the number alone is the same request VerifyNumber
                // sends, so it returns the methods available for that number.
                ResetPassword resetpass = new ResetPassword(this.RemindPTileNumberBoxText);

                resetpass = await _apiInterface.GetData(resetpass) as ResetPassword;

                // Unlike VerifyNumber, this path does not check the API error code or whether the
                // method list is empty before showing the second step.
                this._verificationMethod = resetpass.mVerificationMethod;
                this.ShowPageStep(PageStep.SECOND_STEP);
            }
            else
            {
                this.ShowPageStep(PageStep.FIRST_STEP);
            }
        }

        /// <summary>
        /// Asks the navigation bar for a Cancel button; pressing it lands in OnNavBarButtonPressed.
        /// </summary>
        protected override NavBarMenuButtonType RequestedButtonType()
        {
            return NavBarMenuButtonType.Cancel;
        }

        /// <summary>
        /// Drops keyboard focus through the view's callback before the base class handles the
        /// press.
        /// </summary>
        internal override Task OnNavBarButtonPressed()
        {
            UnfocusControls?.Invoke();
            return base.OnNavBarButtonPressed();
        }

        #region Přechody mezi kroky

        /// <summary>
        /// Funkce, která zobrazuje danou stránku aby zajistila, že se zobrazí vždy pouze jedna.
        /// </summary>
        /// <param name="pageStep">Identifikátor kroku (stránky), který se má zobrazit.</param>
        /// <param name="verificationType">Typ použitého verifikačního prvku (SMS, PIN, EMAIL).</param>
        private void ShowPageStep(PageStep pageStep, verificationMethodType? verificationType = null)
        {
            // The step is recorded before the views change, so the back button sees the new step
            // even while a request is in progress.
            this._pageStep = pageStep;
            // Every flag is cleared first; each case then turns on only its own step's flags.
            this.HideAllSteps();

            switch (pageStep)
            {
                case PageStep.FIRST_STEP:
                    this.ShowFirstStep();
                    break;
                case PageStep.SECOND_STEP:
                    this.ShowSecondStep();
                    break;
                case PageStep.THIRD_STEP:
                    this.ShowThirdStep(verificationType);
                    break;
                case PageStep.FOURTH_STEP:
                    this.ShowFourthStep();
                    break;
                case PageStep.SUCCESS:
                    this.ShowSuccessStep(verificationType);
                    break;
                case PageStep.IN_PROGRESS:
                    this.InProgressStepVisible = true;
                    break;
            }
        }

        /// <summary>
        /// Metoda se skryje všechny kroky (skryjí se všechny stránky).
        /// </summary>
        private void HideAllSteps()
        {
            // The chained assignment runs each property setter in turn, right to left, so every
            // flag raises its own change.
            this.FirstAndSecondStepVisible =
            this.IsFirstStepVisible =
            this.IsSecondStepVisible =
            this.IsThirdStepVisible =
            this.IsFourthStepVisible =
            this.InProgressStepVisible =
            this.SuccessStepVisible = false;
        }

        /// <summary>
        /// Shows number entry with an empty number box. Every failure path that returns here
        /// therefore makes the user type the number again.
        /// </summary>
        private void ShowFirstStep()
        {
            RPStepTitleText = Str.vRemindPageStep1.Value();
            // This runs through the RemindPTileNumberBoxText setter, so the first-step button is
            // disabled again too.
            RemindPTileNumberBoxText = string.Empty;
            IsFirstStepVisible = true;
            FirstAndSecondStepVisible = true;
        }

        /// <summary>
        /// Shows a button for each method in _verificationMethod. With an empty list only the
        /// repeat button appears.
        /// </summary>
        private void ShowSecondStep()
        {
            _analyticsService.TrackAction("Click", "Login", "przypmnij hasło numer");

            RPStepTitleText = Str.vRemindPageStep2.Value();
            this.SmsButtonVisible = false;
            this.EmailButtonVisible = false;
            this.PinButtonVisible = false;
            // The repeat button is always on in the second step; ShowThirdStep turns it off for
            // PIN and leaves it unchanged for SMS.
            this.RepeatButtonVisible = true;
            PageTitles?.Invoke(Str.RemindPasswordPageTitleStep2.Value());

            // Each method in the list switches its button on. Duplicates are harmless, and unknown
            // types hit the empty default case.
            foreach (var type in _verificationMethod)
            {
                switch (type)
                {
                    case verificationMethodType.EMAIL:
                        this.EmailButtonVisible = true;
                        break;
                    case verificationMethodType.SMS:
                        this.SmsButtonVisible = true;
                        break;
                    case verificationMethodType.PIN:
                        this.PinButtonVisible = true;
                        break;
                    default:
                        break;
                }
            }

            IsSecondStepVisible = true;
            FirstAndSecondStepVisible = true;
        }

        /// <summary>
        /// Called for SMS or PIN only: Unlock sends email straight to the success step, and
        /// VerifyCode passes the stored method back in when a code is wrong.
        /// </summary>
        private void ShowThirdStep(verificationMethodType? verificationType)
        {
            // Storing the method here is what VerifyCode and CreateNewPassword later read.
            this._verificationType = verificationType;
            PageTitles?.Invoke(Str.RemindPasswordPageTitleStep3.Value());

            // PIN gets the PIN texts; every other method, in practice SMS, gets the SMS texts.
            if (verificationType.Value == verificationMethodType.PIN)
            {
                this.ThirdStepDescText = Str.RPPThirdStepPinDescText.Value();
                this.ThirdStepNumberDescText = Str.RPPThirdStepPinNumberDescText.Value();
                this.ThirdStepCodeDescText = Str.RPPThirdStepPinCodeDesc.Value();

                RepeatButtonVisible = false;                
                IsPinType = true;
            }
            else
            {
                this.ThirdStepDescText = Str.RPPThirdStepSmsDescText.Value();
                this.ThirdStepNumberDescText = Str.RPPThirdStepSmsNumberDescText.Value();
                this.ThirdStepCodeDescText = Str.RPPThirdStepSmsCodeDesc.Value();

                IsPinType = false;
            }

            RPStepTitleText = Str.vRemindPageStep3.Value();
            IsThirdStepVisible = true;
        }

        /// <summary>
        /// Both password fields are emptied each time this step is shown. That includes the retry
        /// after the password-requirements error.
        /// </summary>
        private void ShowFourthStep()
        {
            _analyticsService.TrackAction("Click", "Login", "przypmnij hasło nowe hasło");

            RPStepTitleText = Str.vRemindPageStep4.Value();
            FourthStepRepeatedPasswordText = string.Empty;
            FourthStepPasswordText = string.Empty;
            IsFourthStepVisible = true;
            PageTitles?.Invoke(Str.RemindPasswordPageTitleStep4.Value());
        }

        /// <summary>
        /// Email resets end with a back button and email wording. SMS, PIN or no method (null) end
        /// with the login button and the SMS/PIN wording.
        /// </summary>
        private void ShowSuccessStep(verificationMethodType? verificationType)
        {
            this.RPStepTitleText = Str.RPPSuccessStepTitle.Value();

            if (verificationType.HasValue && verificationType.Value == verificationMethodType.EMAIL)
            {
                this.SuccessTitleText = Str.RPPSuccessEmailInfoLabelText.Value();
                this.SuccessDescText = Str.RPPSuccessEmailDescText.Value();
                this.SuccessButtonText = Str.RPPSuccessBackButton.Value();
                PageTitles?.Invoke("");
            }
            else
            {
                this.SuccessTitleText = Str.vRPPSuccessInfoLabelText.Value();
                this.SuccessDescText = Str.RPPSuccessSmsPinDescText.Value();
                this.SuccessButtonText = Str.RPPSuccessLoginButton.Value();
                PageTitles?.Invoke("");
            }

            SuccessStepVisible = true;
        }

        #endregion

        #region API

        /// <summary>
        /// Asks the server to start the reset for the stored number through the given method. Email
        /// succeeds straight to the success step, while SMS and PIN go on to code entry.
        /// </summary>
        private async Task Unlock(verificationMethodType verificationMethodType)
        {
            // Only email and SMS choices are tracked; PIN sends no analytics event.
            switch (verificationMethodType)
            {
                case verificationMethodType.EMAIL:
                    _analyticsService.TrackAction("Click", "Login", "przypmnij hasło email");
                    break;
                case verificationMethodType.SMS:
                    _analyticsService.TrackAction("Click", "Login", "przypmnij hasło sms");
                    break;
            }

            // The in-progress step stays up until one of the branches below replaces it.
            ShowPageStep(PageStep.IN_PROGRESS);

            ResetPassword resetpass = new ResetPassword(this.RemindPTileNumberBoxText, verificationMethodType);
            resetpass = await _apiInterface.GetData(resetpass) as ResetPassword;

            // An error code of 0 means the request was accepted; any other code sends the user
            // back to number entry.
            if (resetpass.ApiDataError.ErrorCode == 0)
            { 
                if (verificationMethodType == verificationMethodType.EMAIL)
                {
                    this.ShowPageStep(PageStep.SUCCESS, verificationMethodType);

                }
                else
                {
                    this.ShowPageStep(PageStep.THIRD_STEP, verificationMethodType);
                }
            }
            else
            {
                // The step is switched before the error is shown. By the time the message appears,
                // the number box has already been cleared.
                this.ShowPageStep(PageStep.FIRST_STEP);
                await this.ShowMessageError(ErrorType.API_ERROR, resetpass.ApiDataError.ErrorDescription);
            }
        }

        /// <summary>
        /// Shows the error inline on the page instead of in a popup; IsErrorMessage becomes true
        /// when the text is non-empty.
        /// </summary>
        private void ShowErrorMessage(string error, InputStatus type)
        {
            ErrorMessageText = error;
            IsStatusType = type;
        }

        /// <summary>
        /// Clears the inline error; only the SMS tile command calls it.
        /// </summary>
        private void ClearErrors()
        {
            ErrorMessageText = string.Empty;
            IsStatusType = InputStatus.Default;
        }

        /// <summary>
        /// These wrappers fix the method for each tile command and pass it to Unlock.
        /// </summary>
        internal async Task UnlockBySms()
        {
            await this.Unlock(verificationMethodType.SMS);
        }

        internal async Task UnlockByPin()
        {
            await this.Unlock(verificationMethodType.PIN);
        }

        internal async Task UnlockByEmail()
        {
            await this.Unlock(verificationMethodType.EMAIL);
        }

        /// <summary>
        /// Checks the two password fields, sends the new password with the stored number, and shows
        /// success on acceptance. Otherwise it returns to the fourth or first step depending on the
        /// error code.
        /// </summary>
        internal async Task CreateNewPassword()
        {
            await Task.Delay(50);

            // The getters return decrypted text, so a password of only spaces counts as empty
            // here.
            if (string.IsNullOrWhiteSpace(this.FourthStepPasswordText) || string.IsNullOrWhiteSpace(this.FourthStepRepeatedPasswordText))
            {
                await this.ShowMessageError(ErrorType.EMPTY_FIELD, Str.RPPEmptyPassOrRepeatedPassField.Value());
                return;
            }

            // Compares the decrypted texts: "abc" against "abd" shows the mismatch popup and sends
            // no request.
            if(this.FourthStepPasswordText != this.FourthStepRepeatedPasswordText)
            {
                await this.ShowMessageError(ErrorType.PASSWORD_DIFFERENT_REPEATED_PASSWORD);
                return;
            }

            _analyticsService.TrackAction("Click", "Login", "przypmnij hasło nowe hasło.dalej");
            ShowPageStep(PageStep.IN_PROGRESS);


            ResetPassword resetpass = new ResetPassword(this.RemindPTileNumberBoxText, this.FourthStepPasswordText);
            resetpass = await _apiInterface.GetData(resetpass) as ResetPassword;

            if (resetpass.ApiDataError.ErrorCode == 0)
            {
                // The success text depends on the method chosen earlier, so an SMS or PIN reset
                // ends on the login-button variant.
                this.ShowPageStep(PageStep.SUCCESS, this._verificationType);
            }
            else
            {
                // Only the password-requirements error keeps the user on this step. Any other
                // error restarts at number entry.
                if (resetpass.ApiDataError.ErrorCode == ERROR_UNFULFILLED_REQUIREMENETS_PASSWORD)
                {
                    this.FourthStepPasswordText = string.Empty;
                    this.FourthStepRepeatedPasswordText = string.Empty;
                    this.ShowPageStep(PageStep.FOURTH_STEP);
                }
                else
                {
                    this.ShowPageStep(PageStep.FIRST_STEP);
                }

                // Shown after the step switch for both failure branches, using the server's
                // description or the generic text when it is blank.
                await this.ShowMessageError(ErrorType.API_ERROR, resetpass.ApiDataError.ErrorDescription);
            }
        }

        /// <summary>
        /// Sends the trimmed code with the number and stored method. Acceptance moves on to the new
        /// password; a wrong code lets the user retry on the third step.
        /// </summary>
        internal async Task VerifyCode()
        {
            await Task.Delay(50);

            // A code of only spaces stops here with the default empty-field popup.
            if (string.IsNullOrWhiteSpace(this.ThirdStepCodeText))
            {
                await this.ShowMessageError(ErrorType.EMPTY_FIELD);
                return;
            }

            ShowPageStep(PageStep.IN_PROGRESS);

            // Trimming happens after the in-progress step is shown, so " 1234 " is sent as "1234".
            this.ThirdStepCodeText = ThirdStepCodeText.Trim();

            ResetPassword resetpass = new ResetPassword(this.RemindPTileNumberBoxText, this._verificationType.Value, this.ThirdStepCodeText);
            resetpass = await _apiInterface.GetData(resetpass) as ResetPassword;

            if (resetpass.ApiDataError.ErrorCode == 0)
            {
                this.ShowPageStep(PageStep.FOURTH_STEP);
            }
            else
            {
                // The wrong-code error only counts as retryable when it matches the method in use:
                // code 25 with SMS or code 26 with PIN. Code 25 with PIN falls to the else branch
                // and restarts at number entry.
                if (resetpass.ApiDataError.ErrorCode == ERROR_SMS_WRONG_CODE && _verificationType.Value == verificationMethodType.SMS  ||
                    resetpass.ApiDataError.ErrorCode == ERROR_PIN_WRONG_CODE && _verificationType.Value == verificationMethodType.PIN  )
                {
                    // The code is cleared before the third step is shown again, which also
                    // disables the verify button through the setter.
                    this.ThirdStepCodeText = string.Empty;
                    this.ShowPageStep(PageStep.THIRD_STEP, this._verificationType);
                }
                else
                {
                    this.ShowPageStep(PageStep.FIRST_STEP);
                }

                await this.ShowMessageError(ErrorType.API_ERROR, resetpass.ApiDataError.ErrorDescription);
            }
        }

        /// <summary>
        /// Trims the number, asks the server which verification methods it supports, and shows the
        /// method choice. It stays on number entry when the request fails or returns no methods.
        /// </summary>
        internal async Task VerifyNumber()
        {
            await Task.Delay(50);

            // Whitespace-only input is rejected here before any request; the setter alone would
            // have enabled the button.
            if (string.IsNullOrWhiteSpace(this.RemindPTileNumberBoxText))
            {
                await this.ShowMessageError(ErrorType.EMPTY_FIELD);
                return;
            }

            ShowPageStep(PageStep.IN_PROGRESS);

            // The trimmed number is written back, so every later request in the flow sends the
            // trimmed form.
            this.RemindPTileNumberBoxText = RemindPTileNumberBoxText.Trim();

            ResetPassword resetpass = new ResetPassword(this.RemindPTileNumberBoxText);
            resetpass = await _apiInterface.GetData(resetpass) as ResetPassword;

            // A reply with error code 0 but an empty method list is treated like a failure, since
            // the second step would offer no choice.
            if (resetpass.ApiDataError.ErrorCode == 0 && resetpass.mVerificationMethod.Any())
            {
                this._verificationMethod = resetpass.mVerificationMethod;
                this.ShowPageStep(PageStep.SECOND_STEP);
            }
            else
            {
                // An empty method list with error code 0 usually carries no description, so the
                // generic unknown-error popup is shown.
                this.ShowPageStep(PageStep.FIRST_STEP);
                await this.ShowMessageError(ErrorType.API_ERROR, resetpass.ApiDataError.ErrorDescription);
            }
            // Runs on success and failure alike, after the message has been shown.
            UnfocusControls?.Invoke();
        }
        #endregion

        #region Message Methods

        /// <summary>
        /// Metoda se pokouší zobrazit hlášku z daného chybového kódu.
        /// </summary>
        /// <param name="errorType"> Typ chybového výpisu.</param>
        /// <param name="message">Zpráva pro error popup.</param>
        /// <returns>Metoda vrací úlohu (task).</returns>
        private async Task ShowMessageError(ErrorType errorType, string message = null)
        {
            // Each case ends in one popup, except a wrong SMS or PIN code message, which goes
            // inline through ShowErrorMessage.
            switch (errorType)
            {
                case ErrorType.EMPTY_FIELD:
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        await ShowPopup(Str.RPPEmptyField.Value());
                    }
                    else
                    {
                        await ShowPopup(message);
                    }
                    break;

                // A blank server description becomes the generic unknown-error text; otherwise the
                // server's own wording is used.
                case ErrorType.API_ERROR:
                    if (string.IsNullOrWhiteSpace(message))
                    {
                        await ShowPopup(Str.UnknowError.Value());
                    }
                    else
                    {
                        // The server text is matched against the localized wrong-code strings.
                        // Only an exact match is shown inline; any other wording goes to a popup.
                        if (message == Str.RPPIncorrectSMSCode.Value() || message == Str.RPPIncorrectPINCode.Value())
                        {
                            ShowErrorMessage(message, InputStatus.ValidationNegative);
                        }
                        else
                        {
                            await ShowPopup(message);
                        }
                    }
                    break;

                case ErrorType.PASSWORD_DIFFERENT_REPEATED_PASSWORD:
                    await ShowPopup(Str.RPPPasswordifferentRepeatedPasswordField.Value());
                    break;

                // Reached by DEFAULT_ERROR, the only value without its own case.
                default:
                    await ShowPopup(Str.UnknowError.Value());
                    break;
            }
        }

        /// <summary>
        /// Metoda zobrazuje hlášku v Popup Alert.
        /// </summary>
        /// <param name="content">Řetězec určuje zobrazovaný text.</param>
        private async Task ShowPopup(string content)
        {
            await DisplayAlert(content);
        }

        #endregion

        /// <summary>
        /// Leaves the reset flow by navigating to the login page for a full login from its start
        /// state.
        /// </summary>
        internal async Task BackToLogin()
        {
            await NavigationService.NavigateAsync<MOLoginPage>(new LoginBundle(LoginScreenType.FULL_LOGIN, LoginPageNavigationType.START));
        }
    }
}
