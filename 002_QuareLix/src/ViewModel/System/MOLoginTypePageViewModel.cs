/*
 * Drives the login-type screen. It picks what to show from the navigation type carried in by a
 * LoginBundle, and it routes the user to the accounts, login, registration, licence or developer
 * pages, or starts auto-login. Prepare stores the navigation type and OnAppearing branches on it,
 * so the order matters. If no LoginBundle ever arrives, the type stays START. Progress changes
 * reach the commands through OnProgressChanged, which refreshes LoginOptionCmd so its enabled
 * state follows ProgressVisibility.
 */
using System;
using System.Threading.Tasks;
using Xamarin;
using Xamarin.Forms;

using QuareLix.DataModel;
using QuareLix.Navigation.Bundle;
using System.Windows.Input;
using QuareLix.Utils;
using QuareLix.View.Sys.MOPages;
using QuareLix.View.Sys;

namespace QuareLix.ViewModel.System
{
    public class MOLoginTypePageViewModel : BaseViewModel
    {
        /// <summary>
        /// Each flag raises change notification through SetProperty. The constructor turns on the
        /// quick-links, registration and licence flags.
        /// </summary>
        private bool _isQuickLinksVisible;

        public bool IsQuickLinksVisible
        {
            get { return _isQuickLinksVisible; }
            set { SetProperty(ref _isQuickLinksVisible, value);}
        }

        private bool _isRemindPasswordLink;
        private bool _isRegistrationLink;
        private bool _isLicensesLink;

        public bool IsRegistrationLink
        {
            get { return _isRegistrationLink; }
            set { SetProperty(ref _isRegistrationLink, value);}
        }

        public bool IsLicensesLink
        {
            get { return _isLicensesLink; }
            set { SetProperty(ref _isLicensesLink, value);}
        }

        /// <summary>
        /// Read from GlobalSettings.DeveloperMode each time it is accessed. No change notification
        /// is raised for it here.
        /// </summary>
        public bool DevOptionVisibility => GlobalSettings.DeveloperMode;

        public ICommand LoginOptionCmd { get; protected set; }
        public ICommand DevConfigurationCommand { get; protected set; }

        public ICommand ShowRegistrationPageCommand { get; protected set; }
        public ICommand ShowLicensesPageCommand { get; protected set; }

        private bool _isFullLoginOption;
        /// <summary>
        /// Defaults to START, so the page behaves as a fresh start when Prepare gets no
        /// LoginBundle.
        /// </summary>
        private LoginPageNavigationType _navigationType = LoginPageNavigationType.START;

        /// <summary>
        /// Selects the branch in OptionSelected: true opens the full login page, false tries
        /// auto-login. StartScreen sets it.
        /// </summary>
        public bool IsFullLoginOption
        {
            get { return _isFullLoginOption; }
            set { SetProperty(ref _isFullLoginOption, value);}
        }

        /// <summary>
        /// Theme colours and the nav button caption come from resources, and lock-after-resume is
        /// switched off for this page. InitializeCommands runs last to create the exposed commands.
        /// </summary>
        public MOLoginTypePageViewModel()
        {
            MainAccentBrush = Common.GetResources<Color>("ColorThemeBackground");
            BarColor = Common.GetResources<Color>("ColorThemeBackground");
            BarTextColor = Common.GetResources<Color>("ColorThemePrimary");
            NavTextButton = Str.vLPAccounts.Value();
            IsLockPageAfterResumeEnabled = false;
            ChangeViewProgressState(false);
            IsRegistrationLink = true;
            IsLicensesLink = true;
            IsQuickLinksVisible = true;
            InitializeCommands();
        }

        //
        //  Exit handler
        //
        public override bool HardwareButtons_BackPressed()
        {
            // START, LOGOFF, AUTO_LOGOFF, INVALID_TOKENS and NET_AUTH_SMS reset the navigation
            // stack. CHANGE_USER, AL_USER and any other type leave it alone. True is returned in
            // every case.
            switch (_navigationType)
            {
                case LoginPageNavigationType.START:
                case LoginPageNavigationType.LOGOFF:
                case LoginPageNavigationType.AUTO_LOGOFF:
                case LoginPageNavigationType.INVALID_TOKENS:
                case LoginPageNavigationType.NET_AUTH_SMS:
                    ResetNavigationStack();
                    break;
            }
            return true;
        }

        /// <summary>
        /// The main nav bar button does nothing; a completed task is returned.
        /// </summary>
        internal override Task OnNavBarButtonPressed()
        {
            return Task.FromResult(false);
        }

       
        /// <summary>
        /// Opens the accounts page and passes on the current navigation type. HasBarMenuSubButton
        /// is set from the user count in OnAppearing.
        /// </summary>
        internal override async Task OnNavBarSubButtonPressed()
        {
            await NavigationService.NavigateAsync<MOAccountsPage>(
                new LoginBundle(_navigationType), false, true);
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type is ignored, and the previous navigation type is kept.
            if (!(bundle is LoginBundle)){return;}
            _navigationType = (bundle as LoginBundle).PageNavigationType;
        }

        #region ShowHideProgress
        internal override async Task OnAppearing(object navigationInParams)
        {
            // For every type except AL_USER, the auto-login pivot tag is reset to the default.
            if (_navigationType != LoginPageNavigationType.AL_USER)
            {
                MOSetting.AutologinMoveToPivotTag.Save(GlobalSettings.DefaultMobilePivotTag);
            }

            NavigationService.IsForwardNavigationBlocked = false;

            // Most cases return early and skip base.OnAppearing. It runs only for INVALID_TOKENS
            // with no stored users, and for types with no case here, such as AL_USER or
            // CHANGE_USER's siblings not listed.
            switch (_navigationType)
            {
                // Goes straight to quick login, passing START as the navigation type.
                case LoginPageNavigationType.NET_AUTH_SMS:
                    await NavigationService.NavigateAsync<MOLoginPage>(
                        new LoginBundle(LoginScreenType.QUICK_LOGIN, LoginPageNavigationType.START), false, true);
                    return;
                case LoginPageNavigationType.START:
                    int users = await _userManager.GetUserCount();
                    HasBarMenuSubButton = users > 0;
                    return;
                case LoginPageNavigationType.LOGOFF:
                    if (await _userManager.GetUserCount() > 0)
                    {
                        await NavigationService.NavigateAsync<MOAccountsPage>(
                            new LoginBundle(_navigationType), false, true);
                    }
                    else
                    {
                        // With no stored accounts, a logoff is treated as a fresh START, so the
                        // sub button later passes START.
                        _navigationType = LoginPageNavigationType.START;
                        users = await _userManager.GetUserCount();
                        HasBarMenuSubButton = users > 0;
                    }
                    return;
                case LoginPageNavigationType.AUTO_LOGOFF:
                    // The active user is removed and cleared before the auto-logoff flag is saved
                    // as false. The remaining user count then decides between the accounts screen
                    // and an information alert.
                    if (_userManager.ActiveUser != null)
                    {
                        await _userManager.RemoveUser(_userManager.ActiveUser);
                        _userManager.ActiveUser = null;
                    }
                    MOSetting.AutoLogoff.Save(false);
                    bool hasAccounts = await _userManager.GetUserCount() > 0;
                    HideAlert();
                    if (hasAccounts)
                    {
                        App.ShowScreen<MOAccountsPage>(new LoginBundle(LoginPageNavigationType.AUTO_LOGOFF));    
                    }
                    else
                    {
                        await DisplayAlert(Str.vLPAutoLogOffTileContent.Value(), Str.INFORMATION_TITLE.Value());    
                    }
                    return;
                case LoginPageNavigationType.CHANGE_USER:
                    await NavigationService.NavigateAsync<MOAccountsPage>(
                        new LoginBundle(_navigationType), false, true);
                    return;
                case LoginPageNavigationType.INVALID_TOKENS:
                    // If users remain, the accounts screen opens and the method returns. Otherwise
                    // the error alert is shown, and the break leads on to base.OnAppearing.
                    if (await _userManager.GetUserCount() > 0)
                    {                        
                        App.ShowScreen<MOAccountsPage>(new LoginBundle(LoginPageNavigationType.INVALID_TOKENS));
                        return;
                    }
                    else
                    {
                        await DisplayAlert(Str.ERROR_AUTO_LOGOUT_MESSAGE.Value());
                    }
                    break;
            }
            await base.OnAppearing(navigationInParams);
        }

        protected override void OnProgressChanged()
        {
            // Makes LoginOptionCmd re-check its can-execute, which is false while
            // ProgressVisibility is true. The cast holds because InitializeCommands creates it as
            // a Command.
            SetButtonsState();
        }

        #endregion

        //
        //  Initialize commands:
        //  
        private void InitializeCommands()
        {
            // Only LoginOptionCmd has a can-execute check. The developer, registration and licence
            // commands are always enabled.
            LoginOptionCmd = new Command( async () => { await OptionSelected(); }, () => { return !ProgressVisibility; });
            DevConfigurationCommand =
                new Command(async () => await NavigationService.NavigateAsync<DevConfigurationPage>(new DataBundle<bool>(true), false, true));
            ShowRegistrationPageCommand = new Command(async () => await ShowRegistrationPage());
            ShowLicensesPageCommand = new Command(async () => await ShowLicensesPage());
        }

        //
        //  SetButtonsState:
        //
        private void SetButtonsState()
        {
            ((Command)LoginOptionCmd).ChangeCanExecute();
        }

        private async Task ShowPasswordRemindPage()
        {
            await NavigationService.NavigateAsync<RemindPasswordPage>(null, false, true);
        }

        private async Task ShowRegistrationPage()
        {
            // Registration opens with the AL_USER type and a null second argument.
            await NavigationService.NavigateAsync<MORegistrationPage>(
                new RegistrationBundle(RegistrationPageNavigationType.AL_USER, null), false, true);
        }

        private async Task ShowLicensesPage()
        {
            await NavigationService.NavigateAsync<RulesPage>(null, false, true);
        }

        /// <summary>
        /// The default of true means demo. It clears IsFullLoginOption, so OptionSelected tries
        /// auto-login.
        /// </summary>
        private void StartScreen(bool isDemoSelected = true)
        {
            IsFullLoginOption = !isDemoSelected;
        }

        private async Task OptionSelected()
        {
            if (IsFullLoginOption)
            {
                await NavigationService.NavigateAsync<MOLoginPage>(
                    new LoginBundle(LoginScreenType.FULL_LOGIN, LoginPageNavigationType.START), false, true);
            }
            else
            {
                // When the auto-login setting is off, only an alert is shown. Otherwise progress
                // is switched on around SplashViewModel.StartAutoLogin and switched back off after
                // it returns.
                if (!MOSetting.Autolog)
                {
                    await DisplayAlert(Str.vLPAutoLoginIsOff.Value(), null);
                }
                else
                {
                    ChangeViewProgressState(true);
                    await SplashViewModel.StartAutoLogin(this, true);
                    ChangeViewProgressState(false);
                }
            }
        }      
    }
}
