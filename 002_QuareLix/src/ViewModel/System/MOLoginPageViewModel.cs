/*
 * Drives a login screen that offers two flows: a full login (user name, then password, or a
 * redirect to e-mail login) and a quick login (nine-digit phone number, then an SMS code). Prepare
 * stores the requested login type, and OnAppearing then either leaves at once or calls
 * LoginScreen, which starts step 0 of the chosen flow. FullLoginScreen and QuickLoginScreen record
 * the step in CurrentStep and switch the bIsInsert flags so the view shows one input at a time;
 * back presses walk the same methods one step down. Commands stay disabled while progress is shown
 * or bIsDisableButton is set, and successful authentication saves the user and routes to the
 * prospect offers page or the main screen.
 */
using System;
using System.Threading.Tasks;
using QuareLix.Navigation.Bundle;
using QuareLix.DataModel;
using QuareLix.DataModel.UserLayer;
using Xamarin.Forms;
using QuareLix.Utils;
using System.Windows.Input;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys.MOPages;
using QuareLix.Controls;
using Plugin.Permissions.Abstractions;

namespace QuareLix.ViewModel.System
{
    public class MOLoginPageViewModel: BaseViewModel
	{       
        #region Properties

        /// <summary>
        /// Set only by Prepare from a LoginBundle; OnAppearing uses it to choose between leaving
        /// for the main screen, the full flow or the quick flow, so Prepare has to run before the
        /// page appears.
        /// </summary>
        private LoginScreenType _loginType;

        /// <summary>
        /// Read in full-login step 0 to pick which stored setting pre-fills the login field;
        /// FillLoginValueFromSetting resets it to START, so that pre-fill happens once per
        /// navigation.
        /// </summary>
        public QuareLix.DataModel.LoginPageNavigationType mLoginPageNavigationType { get; set; } = DataModel.LoginPageNavigationType.START;

        private ImageSource _image = null;
        public ImageSource Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value); }
        }

        private bool _userImageVisible = false;
        public bool bIsUserImageVisible
        {
            get { return _userImageVisible; }
            set { SetProperty(ref _userImageVisible, value); }
        }

        private bool _isQuickLinksVisible = false;
        public bool bIsQuickLinksVisible
        {
            // Combines the stored flag with bIsDisableButton so the links hide while a step is
            // running; because changing bIsDisableButton does not go through this setter,
            // SetButtonsState raises the change notification for this property.
            get { return _isQuickLinksVisible && bIsDisableButton == false; }
            set { SetProperty(ref _isQuickLinksVisible, value); }
        }

        private bool _isRemindPasswordLink = false;
        public bool bIsRemindPasswordLink
        {
            get { return _isRemindPasswordLink; }
            set { SetProperty(ref _isRemindPasswordLink, value); }
        }

        private bool _isRegistrationLink = false;
        public bool bIsRegistrationLink
        {
            get { return _isRegistrationLink; }
            set { SetProperty(ref _isRegistrationLink, value); }
        }

        private bool _isLicensesLink = false;
        public bool bIsLicensesLink
        {
            get { return _isLicensesLink; }
            set { SetProperty(ref _isLicensesLink, value); }
        } 

        private bool _bIsStartScreenVisible = false;
        public bool bIsStartScreenVisible
        {
            get { return _bIsStartScreenVisible; }
            set { SetProperty(ref _bIsStartScreenVisible, value); }
        }

        #region RequestLogin

        private bool _isInsertLogin = false;
        public bool bIsInsertLogin
        {
            get { return _isInsertLogin; }
            set { SetProperty(ref _isInsertLogin, value); }
        }

        private bool _isInsertLoginEnabled = false;
        public bool bIsInsertLoginEnabled
        {
            get { return _isInsertLoginEnabled; }
            set { SetProperty(ref _isInsertLoginEnabled, value); }
        }

        private bool _isInsertNumber = false;
        public bool bIsInsertNumber
        {
            get { return _isInsertNumber; }
            set { SetProperty(ref _isInsertNumber, value); }
        }

        private bool _isInsertNumberEnabled = false;
        public bool bIsInsertNumberEnabled
        {
            get { return _isInsertNumberEnabled; }
            set { SetProperty(ref _isInsertNumberEnabled, value); }
        }

        private bool _isInsertPassword = false;
        public bool bIsInsertPassword
        {
            get { return _isInsertPassword; }
            // IsRememberMeVisible is computed from this flag and bIsInsertSMSCode, so each of
            // their setters has to notify it as well.
            set { SetProperty(ref _isInsertPassword, value); OnPropertyChanged(nameof(IsRememberMeVisible)); }
        }
        
        private bool _isInsertPasswordEnabled = false;
        public bool bIsInsertPasswordEnabled
        {
            get { return _isInsertPasswordEnabled; }
            set { SetProperty(ref _isInsertPasswordEnabled, value); }
        }

        private bool _isInsertSMSCode = false;
        public bool bIsInsertSMSCode
        {
            get { return _isInsertSMSCode; }
            set { SetProperty(ref _isInsertSMSCode, value); OnPropertyChanged(nameof(IsRememberMeVisible)); }
        }

        public bool IsRememberMeVisible
        {
            // True on the password step of the full flow and on the SMS-code step of the quick
            // flow.
            get { return bIsInsertPassword || bIsInsertSMSCode; }
            
        }

        private bool _isFullLoginOption = false;
        public bool bIsFullLoginOption
        {
            get { return _isFullLoginOption; }
            set { SetProperty(ref _isFullLoginOption, value); }
        }
        private bool _isRememberMe = false;
        public bool bIsRememberMe
        {
            get { return _isRememberMe; }
            set { SetProperty(ref _isRememberMe, value); }
        }

        private string _LoginText = string.Empty;
        /// <summary>
        /// One text field serves as the user name in the full flow and as the phone number in the
        /// quick flow, so both enable flags follow it.
        /// </summary>
        public string bLoginText
        {
            get { return _LoginText; }
            set
            {
                // Editing the text while an error is shown clears the error; assigning the same
                // value again leaves the error in place.
                if (mIsErrorMessage && value != _LoginText)
                {
                    ClearErrorMessages();
                }
                SetProperty(ref _LoginText, value);
                // Any non-empty text enables confirmation, for example "a" sets both flags to true
                // and "" sets both to false.
                bIsInsertLoginEnabled = _LoginText.Length > 0;
                bIsInsertNumberEnabled = _LoginText.Length > 0;
            }
        }

        private string _PasswordText = string.Empty;
        /// <summary>
        /// Holds the password in the full flow and the SMS code in the quick flow, since
        /// StartLoginBySMSToken sends this value to SmsAuth.
        /// </summary>
        public string bPasswordText
        {
            get { return _PasswordText; }
            set
            {
                if (mIsErrorMessage && value != _PasswordText)
                {
                    ClearErrorMessages();
                }
                SetProperty(ref _PasswordText, value);
                bIsInsertPasswordEnabled = _PasswordText.Length > 0;
            }
        }

        private string _ErrorMessageText = string.Empty;
        public string bErrorMessageText
        {
            get { return _ErrorMessageText; }
            set { SetProperty(ref _ErrorMessageText, value); }
        }

        public bool mIsErrorMessage
        {
            // Derived from the message text rather than stored, so ClearErrorMessages (which sets
            // the text to null) and ShowErrorMessage are the only switches.
            get { return bErrorMessageText != null && bErrorMessageText != string.Empty; }
        }

        private InputStatus _isStatusType = InputStatus.Default;
        public InputStatus IsStatusType
        {
            get { return _isStatusType; }
            set { SetProperty(ref _isStatusType, value); }
        }

        private bool _IsDisableButton;
        /// <summary>
        /// Each step method sets this to true at its start and false at its end; the setter
        /// re-evaluates every command's CanExecute so buttons grey out during the step.
        /// </summary>
        public bool bIsDisableButton
        {
            get { return _IsDisableButton; }
            set { SetProperty(ref _IsDisableButton, value); SetButtonsState(); }
        }

        public ICommand ShowInfoCmd { get; protected set; }

        public ICommand FullLoginUserComfirmCmd { get; protected set; }
        public ICommand FullLoginPassComfirmCmd { get; protected set; }

        public ICommand QuickLoginNumberComfirmCmd { get; protected set; }
        public ICommand QuickLoginRetryCmd { get; protected set; }
        public ICommand QuickLoginCodeComfirmCmd { get; protected set; }

        public ICommand bShowPasswordRemindPageCommand { get; protected set; }
        public ICommand bShowRegistrationPageCommand { get; protected set; }
        public ICommand bShowLicensesPageCommand { get; protected set; }

        /// <summary>
        /// Invoked with a null check before step changes and login calls, so nothing happens when
        /// the view has not assigned it.
        /// </summary>
        public Action UnfocusControls { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// -1 before any screen is shown, then 0 for the first input and 1 for the second; step 2
        /// leaves the page. GoBackScreen reads it to decide whether to step back or leave.
        /// </summary>
        private int CurrentStep = -1;

        /// <summary>
        /// Exposed as an action so outside code can empty the password or SMS-code field.
        /// </summary>
        public Action ClearAllPasswords;

        public MOLoginPageViewModel()
        {
            MainAccentBrush = Utils.Common.GetResources<Color>("ColorThemeBackground");
            BarColor = Utils.Common.GetResources<Color>("ColorThemeBackground");
            BarTextColor = Utils.Common.GetResources<Color>("ColorThemePrimary");
            NavTextButton = Str.vLPAccounts.Value();

            IsLockPageAfterResumeEnabled = false;

            // CanExecute results are cached by Command and recomputed only when SetButtonsState
            // calls ChangeCanExecute, which happens on progress changes and bIsDisableButton
            // changes.
            ShowInfoCmd = new Command(async () => await ShowInfo(), ()=> !ProgressVisibility);

            #region FullLoginCommands
            // Advances the full flow to step 1, where the entered login is tested as an e-mail
            // address.
            FullLoginUserComfirmCmd = new Command(async () => await FullLoginScreen(1), () => !ProgressVisibility && !bIsDisableButton);
            FullLoginPassComfirmCmd = new Command(async () => await FullLoginScreenValidation(), () => !ProgressVisibility && !bIsDisableButton);            
            #endregion

            #region QuickLoginCommands
            QuickLoginNumberComfirmCmd = new Command(async () => await QuickLoginScreen(1), () => !ProgressVisibility && !bIsDisableButton);
            // Steps back from the SMS-code input to the number input through the same path as the
            // back button.
            QuickLoginRetryCmd = new Command(()=> GoBackScreen(), () => !ProgressVisibility && !bIsDisableButton);
            QuickLoginCodeComfirmCmd = new Command(async () => await QuickLoginScreenValidation(), () => !ProgressVisibility && !bIsDisableButton);            
            #endregion

            bShowPasswordRemindPageCommand = new Command(async () => await ShowPasswordRemindPage());
            bShowRegistrationPageCommand = new Command(async () => await ShowRegistrationPage());
            bShowLicensesPageCommand = new Command(async () => await ShowLicensesPage());
            ClearAllPasswords = () => bPasswordText = string.Empty;


            LoginProgressVisibility = false;
            // Runs last so the default avatar and flags are in place before the page is bound.
            InitializePage();
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A null or non-LoginBundle bundle fails the pattern match and keeps the previous
            // navigation and login types.
            if (!(bundle is LoginBundle vInputParams))
            {
                return;
            }
            mLoginPageNavigationType = vInputParams.PageNavigationType;
            _loginType = vInputParams.LoginType;           
        }

        internal override async Task OnNavBarSubButtonPressed()
        {
            await NavigationService.NavigateAsync<View.Sys.MOAccountsPage>(new LoginBundle(LoginPageNavigationType.AL_USER));
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            if (_loginType == LoginScreenType.WELCOME)
            {   
                // The WELCOME type skips the form entirely and goes straight on.
                GoToAppMainScreen();
            }
            else
            {   
                // Has to be set before LoginScreen, which branches on it and also uses it to show
                // the password-remind link only in the full flow.
                bIsFullLoginOption = (_loginType == LoginScreenType.FULL_LOGIN);
                await LoginScreen();
            }
        }

        protected override void OnProgressChanged()
        {
            // Progress visibility is part of every command's CanExecute, so any progress change
            // must refresh them.
            SetButtonsState();
        }

        private void InitializePage()
        {
            Image = "default_avatar_icon";            
            bIsUserImageVisible = true;

            NavAvatarButtonIsVisible = false;           
        }

        /// <summary>
        /// Re-queries CanExecute on all six step commands and refreshes bIsQuickLinksVisible, both
        /// of which depend on progress and bIsDisableButton.
        /// </summary>
        private void SetButtonsState()
        {
            ((Command)ShowInfoCmd).ChangeCanExecute();

            ((Command)FullLoginUserComfirmCmd).ChangeCanExecute();
            ((Command)FullLoginPassComfirmCmd).ChangeCanExecute();

            ((Command)QuickLoginNumberComfirmCmd).ChangeCanExecute();
            ((Command)QuickLoginRetryCmd).ChangeCanExecute();
            ((Command)QuickLoginCodeComfirmCmd).ChangeCanExecute();

            OnPropertyChanged(nameof(bIsQuickLinksVisible));
        }

        internal override async Task OnNavBarButtonPressed()
        {
            await Task.FromResult(false);
            // Drops control focus before moving a step back, as the step methods do themselves.
            UnfocusControls?.Invoke();
            GoBackScreen();
        }

        private bool mCanUseDefaultBackButtonImpl = false;
        private bool mShouldUseDefaultBackButtonImpl = false;
        /// <summary>
        /// GoBackScreen sets mShouldUseDefaultBackButtonImpl before its first await, so this return
        /// already sees the new value. Example: after registration (mCanUseDefaultBackButtonImpl
        /// true) on step 0 it returns true; on step 1 it returns false and the page moves back to
        /// step 0 instead. While bIsDisableButton is set the flag keeps its earlier value.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            GoBackScreen();
            return mCanUseDefaultBackButtonImpl && mShouldUseDefaultBackButtonImpl;
        }

        /// <summary>
        /// From step 1 it re-runs step 0 of the current flow; from step 0, or -1 before any step,
        /// it clears the shared temporary credential and leaves the page.
        /// </summary>
        private async void GoBackScreen()
        {
            if (bIsDisableButton == false)
            {
                mShouldUseDefaultBackButtonImpl = CurrentStep == 0;
                if (CurrentStep > 0)
                {
                    if (bIsFullLoginOption)
                    {
                        await FullLoginScreen((byte)(CurrentStep - 1));
                    }
                    else
                    {
                        await QuickLoginScreen((byte)(CurrentStep - 1));
                    }
                }
                else
                {
                    mTempUserApiCred = null;
                    await GoBack();
                }
            }
        }

        public async Task ShowPasswordRemindPage()
        {
            // Analytics is recorded before navigating, so the event is logged even if navigation
            // fails.
            _analyticsService.TrackAction("Click", "Login", "przypmnij hasło");
            await NavigationService.NavigateAsync<View.Sys.RemindPasswordPage>();
        }

        public async Task ShowRegistrationPage()
        {
            _analyticsService.TrackAction("Click", "Login", "rejestracja");
            await NavigationService.NavigateAsync<MORegistrationPage>(new RegistrationBundle(RegistrationPageNavigationType.AL_USER));
        }

        public async Task ShowLicensesPage()
        {
            await NavigationService.NavigateAsync<View.Sys.RulesPage>();
        }

        /// <summary>
        /// Resets errors, links and both text fields before step 0, so the field is empty when
        /// full-login step 0 may pre-fill it from settings.
        /// </summary>
        public async Task LoginScreen()
        {
            ClearErrorMessages();

            bIsStartScreenVisible = false;

            bIsRemindPasswordLink = bIsFullLoginOption;
            bIsRegistrationLink = true;
            bIsLicensesLink = true;

            bIsQuickLinksVisible = true;

            bLoginText = string.Empty;
            bPasswordText = string.Empty;

            if (bIsFullLoginOption)
            {
                await FullLoginScreen();
            }
            else
            {
                await QuickLoginScreen();
            }
        }

        /// <summary>
        /// Step 1 is validated before anything else changes, so on failure CurrentStep and the
        /// visible input stay on the number step.
        /// </summary>
        private async Task QuickLoginScreen(byte step = 0)
        {
            if (step == 1)
            {
                // Requires exactly nine characters that int.TryParse accepts; every nine-digit
                // number fits in an int (999999999 is below 2147483647). For example "600123456"
                // passes, while "60012345" fails on length.
                if (!int.TryParse(bLoginText, out int vNumber) || bLoginText.Length != 9)
                {
                    ShowErrorMessage(Str.WrongMsisdnOnAl.Value(), InputStatus.ValidationNegative);
                    return;
                }
            }

            bIsDisableButton = true;            
            ClearErrorMessages();
            UnfocusControls?.Invoke();

            CurrentStep = step;

            switch (step)
            {
                case 0:
                    bPasswordText = string.Empty;
                    bIsInsertLogin = false;
                    bIsInsertNumber = true;
                    bIsInsertPassword = false;
                    bIsInsertSMSCode = false;

                    // Restores the credential kept in the static field, which outlives this
                    // instance and is cleared when the page is left from step 0.
                    if (mTempUserApiCred != null)
                        mUserApiCred = mTempUserApiCred;

                    var l_autologinNumberSaved = (string)MOSetting.AutologinNumberSaved;
                    if (string.IsNullOrEmpty(l_autologinNumberSaved) == false)
                        l_autologinNumberSaved = l_autologinNumberSaved.DecryptString();

                    _analyticsService.TrackAction("Click", "Login", "szybki podgląd wifi");
                    break;
                case 1:
                    bIsInsertLogin = false;
                    bIsInsertNumber = false;
                    bIsInsertPassword = false;
                    // The SMS-code input is shown before the code is requested; if sending fails,
                    // ErrorSendSmsHandler decides whether to stay, step back or leave.
                    bIsInsertSMSCode = true;

                    _analyticsService.TrackAction("Click", "Login", "szybki podgląd wifi.numer");
                    await CheckExistingUsers();
                    break;
                case 2:
                    GoToAppMainScreen();
                    break;
            }
            bIsDisableButton = false;
        }

        /// <summary>
        /// Unlike the quick flow, step 1 has no format check: any login text either matches the
        /// e-mail pattern or moves on to the password input.
        /// </summary>
        private async Task FullLoginScreen(byte step = 0)
        {
            await Task.FromResult(false);
            bIsDisableButton = true;
            ClearErrorMessages();

            CurrentStep = step;

            switch (step)
            {
                case 0:
                    _analyticsService.TrackAction("Click", "Login", "pełne logownie_login");
                    bPasswordText = string.Empty; 
                    bIsInsertLogin = true;
                    bIsInsertNumber = false;
                    bIsInsertPassword = false;
                    bIsInsertSMSCode = false;
                    // Only AL_USER and AFTER_REGISTRATION pre-fill the login; AFTER_REGISTRATION
                    // also allows the default hardware back handling on step 0.
                    switch (mLoginPageNavigationType)
                    {
                        case LoginPageNavigationType.AL_USER:
                            FillLoginValueFromSetting(MOSetting.AutologinNumberToFillInLogin);
                            break;
                        case LoginPageNavigationType.AFTER_REGISTRATION:
                            mCanUseDefaultBackButtonImpl = true;
                            FillLoginValueFromSetting(MOSetting.RegistrationNumberToFillInLogin);
                            break;
                    }
                    break;
                case 1:
                    // Verbatim strings double their quotes, so each "" in the pattern is one quote
                    // character in the regular expression.
                    string l_email_pattern = @"^(?("")("".+?(?<!\\)""@)" +
                        @"|(([0-9a-z]((\.(?!\.))" +
                        @"|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                        @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+" +
                        @"[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";                    
                    if (global::System.Text.RegularExpressions.Regex.IsMatch(bLoginText.Trim().ToLower(), l_email_pattern))
                    {
                        _analyticsService.TrackAction("Click", "Login", "pełne logownie_email");
                        await NavigationService.NavigateAsync<View.Sys.MOPages.LoginByMailPage>();                        
                    }
                    else
                    {
                        _analyticsService.TrackAction("Click", "Login", "pełne logownie_hasło");
                        bIsInsertLogin = false;
                        bIsInsertNumber = false;
                        bIsInsertPassword = true;
                        bIsInsertSMSCode = false;
                    }

                    break;
                case 2:
                    GoToAppMainScreen();
                    break;
            }
            UnfocusControls?.Invoke();

            bIsDisableButton = false;
        }

        /// <summary>
        /// The navigation type is reset before the value is checked, so the pre-fill is tried once
        /// even when the setting is empty.
        /// </summary>
        private void FillLoginValueFromSetting(AppSetting setting)
        {
            mLoginPageNavigationType = LoginPageNavigationType.START;
            // The setting is converted to its stored string, decrypted into the login field and
            // then saved as an empty string, so the value is used only once.
            var vLogin = (string)setting;
            if (!string.IsNullOrEmpty(vLogin))
            {   
                bLoginText = vLogin.DecryptString();
                setting.Save("");
            }
        }

        private async Task QuickLoginScreenValidation()
        {
            // Guards the buttons for the whole SMS verification, including every navigation it
            // triggers.
            bIsDisableButton = true;            
            UnfocusControls?.Invoke();
            await StartLoginBySMSToken();
            bIsDisableButton = false;
        }

        private async Task FullLoginScreenValidation()
        {
            bIsDisableButton = true;
            UnfocusControls?.Invoke();
            // The remember-me question is asked only while remember-me is off and the user has not
            // answered before. "Yes" goes through CheckRememberMeField and "No" through
            // StartLoginProcedure; both set mIsSavingDenied, so later attempts log in without
            // asking.
            if (!bIsRememberMe && !mIsSavingDenied)
            {
                await DisplayAlertTwoButtons(Str.PAGE_LOGIN_REMEMBER_QUESTION.Value(),
                                Str.Yes.Value(), Str.No.Value(),
                                async () => { await CheckRememberMeField(); },
                                async () => await StartLoginProcedure(),
                                string.Empty, null, null, false);
            }
            else
            {
                await StartLogin();
            }
            bIsDisableButton = false;
        }

        private async Task StartLoginProcedure()
        {
            mIsSavingDenied = true; //not ask each time when clicked logged in
            await StartLogin();
        }

        public void GoToAppMainScreen()
        {
            // Passes the LoginUknownType field: false opens the splash page, true opens the login
            // type page.
            GoToAppMainScreen(LoginUknownType);
        }

        private void GoToAppMainScreen(bool lLoginByToken = false)
        {
            // Disables the buttons while the screen is being switched.
            bIsDisableButton = true;
            if (lLoginByToken)
            {
                App.ShowScreen<View.Sys.MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
            }
            else
            {
                App.ShowScreen<View.SplashPage>();
            }
            bIsDisableButton = false;
        }

        public async Task ShowInfo()
        {
            // Explains the remember-me option in a dialog with only an OK button.
            await DisplayAlert(Str.vLPRemeberMeTextInfo.Value(), string.Empty, Str.OK.Value());
        }

        public async Task StartLogin()
        {
            ClearErrorMessages();
            Log.d(this, "Start normal login via login and pass");
            // The event label records whether remember-me was on when the login started.
            _analyticsService.TrackAction("Click", "Login", $"pełne logownie zapamietaj.popup_{(bIsRememberMe ? "tak" : "nie")}");
            
            App.ResetCounter();
            BackgroundTaskHelper.RemoveSystemNotifications();

            // The contacts permission is requested before the progress indicator is shown and
            // before the credentials are sent.
            await Common.CheckAndRequestPermissions(Permission.Contacts);

            LoginProgressVisibility = true;
            // The login is trimmed but the password is sent exactly as typed.
            var userApiCredential = await UserAuthentication.GetUserApiCredential(bLoginText.Trim(), bPasswordText);

            Log.d(this, $"{userApiCredential.mResult}");
            switch (userApiCredential.mResult)
            {
                case AuthorizationResult.OK:
                    #region OK
                    // The second argument is the inverse of remember-me, while the SMS flow always
                    // passes true.
                    var lNewUser = await _userManager.ResolveAndSaveNewUser(userApiCredential, !bIsRememberMe, LoginType.LOGIN_PASSWORD);

                    // An UNKNOWN user type is not kept: the freshly resolved user is removed again
                    // and a message is shown instead of navigating.
                    if (lNewUser.mUserType != UserType.UNKNOWN)
                    {
                        await _userManager.SaveUser(lNewUser);

                        if (lNewUser.mUserType == UserType.PROSPECT)
                        {
                            await NavigationService.NavigateAsync<View.Sys.OffersPages.MOOffersProspectPage>();
                        }
                        else
                        {
                            GoToAppMainScreen();
                        }
                    }                       
                    else
                    {
                        await _userManager.RemoveUser(lNewUser);
                        await DisplayAlert(Str.vLPUknowUser.Value());
                    }
                    break;
                #endregion
                // Only a wrong user or password is shown inline under the inputs; the other
                // failures use dialogs. Any result not listed here shows nothing and just hides
                // the progress.
                case AuthorizationResult.BAD_LOGIN_PASSWORD:
                    ShowErrorMessage(Str.vLPWrongUserOrPass.Value(), InputStatus.ValidationNegative);
                    break;
                case AuthorizationResult.BLACK_OUT:
                    // The blackout result shows the server's own description instead of a local
                    // string.
                    await DisplayAlert(userApiCredential.mInternalErrorDesc);
                    break;
                case AuthorizationResult.NO_INTERNET:
                    await DisplayAlert(Str.ErrorNoInternet.Value());
                    break;
                case AuthorizationResult.OTHER:
                    await DisplayAlert(Str.vLPDefaultError.Value());
                    break;
            }
            LoginProgressVisibility = false;
        }

        /// <summary>
        /// Once true, FullLoginScreenValidation stops asking the remember-me question for the
        /// lifetime of this view model.
        /// </summary>
        private bool mIsSavingDenied = false;

        public async Task CheckRememberMeField()
        {
            // Turns remember-me on before StartLogin so the user is resolved as remembered and the
            // analytics label reports it.
            bIsRememberMe = true;
            mIsSavingDenied = true; //do not ask spam user while try login in the future
            await StartLogin();
        }

        /// <summary>
        /// Chooses the target of the parameterless GoToAppMainScreen; it starts as false, which
        /// selects the splash page.
        /// </summary>
        private bool LoginUknownType = false;

        /// <summary>
        /// The error stays until ClearErrorMessages runs, which the text setters do on the next
        /// edit and each step method does on entry.
        /// </summary>
        private void ShowErrorMessage(string error, InputStatus type)
        {
            bErrorMessageText = error;
            IsStatusType = type;
        }

        private void ClearErrorMessages()
        {
            bErrorMessageText = null;
            IsStatusType = InputStatus.Default;
        }

        public async Task CheckExistingUsers()
        {
            bIsDisableButton = true;
            // An empty login is rejected here as well as in the quick-flow step check; in that
            // case bIsDisableButton is left set.
            if (string.IsNullOrEmpty(bLoginText))
            {
                ShowErrorMessage(Str.WrongMsisdnOnAl.Value(), InputStatus.ValidationNegative);
                return;
            }
            else
            {
                ClearErrorMessages();
                // Progress is shown only around the SMS request itself.
                LoginProgressVisibility = true;
                await GetSMSCode();
                LoginProgressVisibility = false;
            }
            bIsDisableButton = false;
        }

        /// <summary>
        /// Passed into each authentication call and replaced by its result, so the SMS send, the
        /// code check and the credential fetch share state in this order.
        /// </summary>
        UserApiCredential mUserApiCred;
        /// <summary>
        /// Static, so one value is shared by every instance of this view model; quick-login step 0
        /// copies it into mUserApiCred when it is set.
        /// </summary>
        public static UserApiCredential mTempUserApiCred;

        public async Task GetSMSCode()
        {
            // The number is sent as typed, not trimmed; it has already passed the nine-character
            // check in QuickLoginScreen.
            mUserApiCred = await UserAuthentication.SendAuthSms(bLoginText, mUserApiCred);

            if (mUserApiCred.mResult != AuthorizationResult.OK)
            {
                // Any non-OK result, including no internet, goes to ErrorSendSmsHandler.
                ErrorSendSmsHandler(mUserApiCred);
            }
        }

        public async Task StartLoginBySMSToken()
        {
            ClearErrorMessages();
            LoginProgressVisibility = true;
            _analyticsService.TrackAction("Click", "Login", "szybki podgląd wifi sms_przejdź");

            // The SMS code typed into the password field is checked against the credential
            // returned by the earlier send.
            mUserApiCred = await UserAuthentication.SmsAuth(bPasswordText, mUserApiCred);

            if (mUserApiCred.mResult == AuthorizationResult.OK)
            {
                // Only after the code is accepted is the full API credential requested, again
                // built from the previous result.
                mUserApiCred = await UserAuthentication.GetUserApiCredential(mUserApiCred);

                if (mUserApiCred.mResult == AuthorizationResult.OK)
                {
                    // Access the platform specific SIM ID
                    await DependencyService.Get<IPlatformUtils>().GetSIMId();

                    // SMS logins are always resolved with the second argument true, unlike the
                    // full flow where it depends on remember-me.
                    var lNewUser = await _userManager.ResolveAndSaveNewUser(mUserApiCred, true, LoginType.SMS);

                    if (lNewUser.mUserType != UserType.UNKNOWN)
                    {
                        await _userManager.SaveUser(lNewUser);

                        if (lNewUser.mUserType == UserType.PROSPECT)
                        {
                            await NavigationService.NavigateAsync<View.Sys.OffersPages.MOOffersProspectPage>();
                        }
                        else
                        {//saving
                            // Stores the number encrypted only for a non-prospect user;
                            // quick-login step 0 reads and decrypts this setting.
                            MOSetting.AutologinNumberSaved.Save(bLoginText.EncryptString());
                            GoToAppMainScreen();
                        }
                    }
                    else
                    {
                        //not saving user beacuse login type is sms and active line not found
                        await _userManager.RemoveUser(lNewUser);
                        // Even after removing the unknown user the flow continues to the main
                        // screen, unlike the full flow, which shows a message.
                        GoToAppMainScreen();
                    }
                }
                else
                {
                    // A null credential makes ErrorSendSmsHandler return to the login type page
                    // without a message.
                    ErrorSendSmsHandler(null);
                }
            }
            else if (mUserApiCred.mResult == AuthorizationResult.NO_INTERNET)
            {
                // No internet on the code check is handled here, so ErrorSendSmsHandler's
                // no-internet branch is reached only from GetSMSCode.
                await DisplayAlert(Str.ErrorNoInternet.Value());
            }
            else
            {
                ErrorSendSmsHandler(mUserApiCred);
            }
            LoginProgressVisibility = false;
        }

        /// <summary>
        /// Uses the server's description when it is non-empty, otherwise the generic unknown-error
        /// text.
        /// </summary>
        private async void ErrorSendSmsHandler(UserApiCredential lUserApiCredential)
        {
            string error = Str.UnknowError.Value();
            if (lUserApiCredential == null)
            {
                // A null credential leaves for the login type page straight away, before any
                // message is built.
                App.ShowScreen<View.Sys.MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
                return;
            }

            if (lUserApiCredential != null &&
                lUserApiCredential.mInternalErrorDesc != null &&
                lUserApiCredential.mInternalErrorDesc.Length > 0)
            {
                error = lUserApiCredential.mInternalErrorDesc;
            }

            switch (lUserApiCredential.mResult)
            {
                // Both wrong-token results stay on the code input with an inline error, so the
                // user can type the code again.
                case AuthorizationResult.WRONG_SMS_TOKEN:
                case AuthorizationResult.WRONG_SMS_TOKEN_BLOCKED:
                    ShowErrorMessage(error, InputStatus.ValidationNegative);
                    break;
                default:
                    if (lUserApiCredential.mResult == AuthorizationResult.NO_INTERNET)
                    {
                        await DisplayAlert(Str.ErrorNoInternet.Value());
                        // After a no-internet alert the quick flow drops back to the number input.
                        await QuickLoginScreen(0);
                    }
                    else
                    {
                        await DisplayAlert(error);
                        // Every other failure shows the message and then leaves for the login type
                        // page.
                        App.ShowScreen<View.Sys.MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
                    }
                    break;
            }
        }
    }
}
