/*
 * Runs the app's start-up checks when the splash screen appears and decides which screen comes
 * first. OnAppearing calls UserCheck, which tests in order: API blackout, a pending notification
 * deep link, a token-timestamp notification, first run and locale, the lock-page info screen, then
 * the active user. For mobile or fix users it fetches contract or product data through the API
 * interface, stores the products through the user manager, then shows the lock page or navigates
 * by deep link or saved tab. Static App fields (ToastNotificationParams, Protocol,
 * CanAskForLockPin) are read along the way and cleared once used. The static StartAutoLogin lets
 * other view models resolve credentials and rejoin this flow.
 */
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Protocols;
using QuareLix.DataModel.UserLayer;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Mob.Services;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.View.Sys.OffersPages;
using QuareLix.ViewModel.System;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using GetProductData = QuareLix.DataModel.Api.ApiAppObjects.Fix.GetProductData;

namespace QuareLix.ViewModel
{
    public class SplashViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved in the constructor; handles protocol URLs taken from alerts and from
        /// App.Protocol on both the mobile and the fix path.
        /// </summary>
        IDeeplinksService _deeplinkService;

        #region P U B L I C   P R O P E R T I E S

        string _applicationName;
        public string ApplicationName
        {
            get { return _applicationName; }
            set { SetProperty(ref _applicationName, value); }
        }

        string _applicationVersion;
        public string ApplicationVersion
        {
            get => _applicationVersion;
            set => SetProperty(ref _applicationVersion, value);
        }

        #endregion

        /// <summary>
        /// Takes the bar and accent colours from the shared theme resource and shows the app name
        /// and platform version on the splash screen.
        /// </summary>
        public SplashViewModel()
        {
            _deeplinkService = Ioc.Resolve<IDeeplinksService>();
            MainAccentBrush = Common.GetResources<Color>("ColorThemeBackground");
            BarColor = Common.GetResources<Color>("ColorThemeBackground");
            ApplicationName = Str.vAppNameBoxText.Value();
            ApplicationVersion = DependencyService.Get<IPlatformUtils>().GetVersion();

            IsLockPageAfterResumeEnabled = false; // in splash screen dont lock the screen
        }

        /// <summary>
        /// Only a SplashBundle updates IsFromLockPage; any other bundle leaves it unchanged.
        /// ContinueMobileUser and ContinueFixUser read the flag so that the lock page is not shown
        /// again when the splash was reached from the lock page.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            if (bundle is SplashBundle navigationBundle)
            {
                IsFromLockPage = navigationBundle.IsFromLockPage;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Holds the code passed to SetAccountCode until the next ContinueMobileUser call. That
        /// call authorizes the contract request with it and then resets it to empty, so one code
        /// applies to one request round only.
        /// </summary>
        string _accountCode;
        public override async Task SetAccountCode(string code)
        {
            _accountCode = code;
            await base.SetAccountCode(code);
        }

        /// <summary>
        /// Cancelling the account code page sends the user to the accounts list or to login-type
        /// selection, depending on whether any users are stored.
        /// </summary>
        public override async Task OnAccountCodePageCancelled()
        {
            await OpenLoginStartScreen();
        }

        #region S T A R T   A U T O   L O G I N

        /// <summary>
        /// Static so that any view model can start it. What it shows depends on two things: whether
        /// the caller is a SplashViewModel, which changes screens directly, and whether a button
        /// started it, which reports failures as alerts. A caller that is neither gets no feedback
        /// on most failures.
        /// </summary>
        public static async Task StartAutoLogin(BaseViewModel baseViewModel, bool isAutoLogByClick = false)
        {
            if (!isAutoLogByClick)
                Log.d(baseViewModel, "Start auto login");
            else
                Log.d(baseViewModel, "Start auto login via button");

            //Reset External Applciation counter
            App.ResetCounter();
            //Reset Page stack in navigation service
            baseViewModel.ResetNavigationStack();

            // The contacts permission request is awaited before credentials are read, so the
            // prompt is settled before any screen change.
            await Common.CheckAndRequestPermissions(Permission.Contacts);

            var userApiCredential = await UserAuthentication.GetUserApiCredential();

            // The credential is stored statically before the switch, for every result including
            // failures.
            MOLoginPageViewModel.mTempUserApiCred = userApiCredential;

            IUserManager userManager = Ioc.Resolve<IUserManager>();

            switch (userApiCredential.mResult)
            {
                case AuthorizationResult.OK:
                    //Resolve and save new user to database
                    User newUser = await userManager.ResolveAndSaveNewUser(userApiCredential, true, LoginType.AUTO);

                    // A user that resolves as UNKNOWN is removed right away rather than kept.
                    if (newUser.mUserType != UserType.UNKNOWN)
                    {
                        if (newUser.mUserType == UserType.MOBILE)
                        {
                            // The SIM id is only queried on Android. Elsewhere, or when the query
                            // returns empty, mSIMId and mTemporrary keep the values
                            // ResolveAndSaveNewUser gave them.
                            string simId = null;
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                simId = await DependencyService.Get<IPlatformUtils>().GetSIMId();
                            }
                            if (!string.IsNullOrEmpty(simId))
                            {
                                newUser.mSIMId = simId;
                                newUser.mTemporrary = false;
                            }
                        }

                        // Saved again whether or not the SIM id changed anything. The splash view
                        // model then continues in place with UserCheck, and every other caller
                        // restarts the flow by showing the splash page.
                        await userManager.SaveUser(newUser);
                        if (baseViewModel is SplashViewModel)
                        {
                            // Only In SplashPage
                            await ((SplashViewModel) baseViewModel).UserCheck();
                        }
                        else
                        {
                            App.ShowScreen<SplashPage>();
                        }
                    }
                    else
                    {
                        // After removal, a button-triggered login only gets an alert and a
                        // splash-triggered one goes to the login start screen. Any other caller
                        // sees nothing.
                        await userManager.RemoveUser(newUser);

                        //GUIId is not proper or user deleted / blocked
                        if (isAutoLogByClick)
                        {
                            await baseViewModel.DisplayAlert(Str.vLPUknowUser.Value());
                        }
                        else if (baseViewModel is SplashViewModel)
                        {
                            // Only In SplashPage
                            await OpenLoginStartScreen();
                        }
                    }
                    break;
                // SMS network authorization: the splash screen replaces the root with login-type
                // selection, while other view models push the quick-login page onto their own
                // navigation stack.
                case AuthorizationResult.NET_AUTH_SMS:
                    if (baseViewModel is SplashViewModel)
                    {
                        // Only In SplashPage
                        App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
                    }
                    else
                    {
                        await baseViewModel.NavigationService.NavigateAsync<MOLoginPage>(new LoginBundle(LoginScreenType.QUICK_LOGIN, LoginPageNavigationType.START));
                    }
                    break;
                // The no-internet alert is shown to every caller; only the splash screen moves on
                // to the login start screen afterwards.
                case AuthorizationResult.NO_INTERNET:
                    await baseViewModel.DisplayAlert(Str.ErrorNoInternet.Value());
                    if (baseViewModel is SplashViewModel)
                    {
                        await OpenLoginStartScreen();
                    }
                    break;
                // Any other result. For a button login the alert uses mInternalErrorDesc when it
                // is not blank, and the generic text otherwise. Automatic login from the splash
                // screen silently falls back to the login start screen.
                default:
                    if (isAutoLogByClick)
                    {
                        if (!string.IsNullOrWhiteSpace(userApiCredential.mInternalErrorDesc))
                        {
                            await baseViewModel.DisplayAlert(userApiCredential.mInternalErrorDesc);
                        }
                        else
                        {
                            await baseViewModel.DisplayAlert(Str.vLPDefaultError.Value());
                        }
                    }
                    else if (baseViewModel is SplashViewModel)
                    {
                        await OpenLoginStartScreen();
                    }
                    break;
            }
        }

        /// <summary>
        /// With at least one stored user it opens the accounts list, otherwise login-type
        /// selection. The navigation type is passed through unchanged: START by default,
        /// AUTO_LOGOFF from UserCheck.
        /// </summary>
        public static async Task OpenLoginStartScreen(LoginPageNavigationType loginPageNavigationType = LoginPageNavigationType.START)
        {
            if (await Ioc.Resolve<IUserManager>().GetUserCount() > 0)
            {
                App.ShowScreen<MOAccountsPage>(new LoginBundle(loginPageNavigationType));
            }
            else
            {
                App.ShowScreen<MOLoginTypePage>(new LoginBundle(loginPageNavigationType));
            }
        }
        #endregion

        #region U S E R   C H E C K

        /// <summary>
        /// Hides the error state and runs the whole start-up check sequence again.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            ErrorVisibility = false;
            await UserCheck();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            // The progress indicator is turned on before the base handler runs and stays on until
            // the page disappears or the lock page is shown.
            ProgressVisibility = true;
            await base.OnAppearing(navigationInParams);
            // In developer mode the API server scenarios come from stored settings. Enum.Parse
            // ignores case here and throws if a setting names no enum member.
            if (GlobalSettings.DeveloperMode)
            {
                var apiConfig = MOSetting.DevApi;
                var apgConfig = MOSetting.DevApiGee;
                GlobalSettings.ApiConfiguration = (ApiServerScenario) Enum.Parse(typeof(ApiServerScenario), (string) apiConfig, true);
                GlobalSettings.APGConfiguration = (ApgServerScenario) Enum.Parse(typeof(ApgServerScenario), (string) apgConfig, true);
            }

            // Nie resetuj strony gdy powracamy do niej z poziomu innej strony
            if (IsFromAccountCodeTile)
            {
                // The flag is reset first so the next appearance runs UserCheck again; this
                // appearance skips it.
                IsFromAccountCodeTile = false;
                return;
            }

            await UserCheck();
        }

        internal override void OnDisappearing()
        {
            ProgressVisibility = false;
            base.OnDisappearing();
        }

        /// <summary>
        /// The order of the checks matters: each branch that navigates returns or ends the method.
        /// Later checks, such as the active-user handling, run only when nothing earlier took over.
        /// </summary>
        private async Task UserCheck()
        {
            // Check for blackout status
            BlackoutType blackoutType = await _apiInterface.CheckBlackOutState();

            // Missing internet also leads to the blackout page, with the generic no-internet text
            // instead of the server's blackout text. Any other blackout result falls through to
            // the next checks.
            if (blackoutType == BlackoutType.IsBlackout || blackoutType == BlackoutType.NoInternet)
            {
                string message;
                if (blackoutType == BlackoutType.IsBlackout)
                {
                    message = await _apiInterface.GetBlackOutInfoText();
                }
                else
                {
                    message = Str.ErrorNoInternet.Value();
                }

                App.ShowScreen<BlackoutPage>(new DataBundle<string>(message));
                return;
            }

            // Display notification screen
            if (App.ToastNotificationParams is int param)
            {
                // ToastNotificationParams is not cleared here. If the alert is missing or has no
                // protocol URL, the flow goes on and NavigateToCorrectMobPage reads the same value
                // again later.
                var alertsToDisplay = (await _dataBase.ReadTable<Alert>()).FirstOrDefault(a => a.mId == App.ToastNotificationParams);
                if (alertsToDisplay != null && !string.IsNullOrEmpty(alertsToDisplay.mAlertLinkUrl))
                {
                    // Only protocol URLs are handled here and end the check; other link URLs fall
                    // through.
                    if (MOProtocol.IsProtocolUrl(alertsToDisplay.mAlertLinkUrl))
                    {
                        MOProtocol protocol = MOProtocol.FromUrl(alertsToDisplay.mAlertLinkUrl);
                        await _deeplinkService.Handle(protocol, NavigationService, alertsToDisplay);
                        return;
                    }
                }
            }

            if (MOSetting.Notifications)
            {
                // The timestamp-checking task is registered on every pass while notifications are
                // on.
                BackgroundTaskHelper.RegisterCheckingTokenTimestampTask();
                if (App.ToastTokenTimestampNotificationParams is int timestampParam)
                {
                    // The matched user becomes active. The pending value is cleared even when no
                    // user matches, so it is consumed once either way.
                    var user = await _userManager.GetUserFromToastNotification(App.ToastTokenTimestampNotificationParams.Value);
                    if (user != null)
                    {
                        await _userManager.SetUserAccountAsActiveAndSave(user);
                    }
                    App.ToastTokenTimestampNotificationParams = null;
                }
            }

            // Check if application run for a first time
            if (MOSetting.FirstRunApp)
            {
                // Set locale when app run for the first time
                if (string.IsNullOrEmpty(MOSetting.Locale))
                {
                    // Only a system language of "pl" is saved automatically. Any other language
                    // opens the language page and returns with FirstRunApp still true, so this
                    // branch runs again on the next pass once a locale exists.
                    string codeIso = DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName;
                    if (codeIso.Equals("pl"))
                    {
                        MOSetting.Locale.Save(codeIso);
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<LanguagePage>(null, false, true);
                        return;
                    }
                }

                // First-run is cleared only after a locale exists, so the tutorial is shown once
                // the language is settled.
                MOSetting.FirstRunApp.Save(false);
                // Display tutorial page
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.WELCOME), false, true);
            }
            else if (MOSetting.FirstLockPage && _userManager.ActiveUser != null && !_userManager.ActiveUser.mTemporrary)
            {
                //Show info page
                await NavigationService.NavigateAsync<MOLockPageSettings>(null, false, true);
            }
            else
            {
                // Check for active User
                if (_userManager.ActiveUser == null)
                {
                    // No active user: the AutoLogoff setting only changes the navigation type
                    // given to the login start screen.
                    if (MOSetting.AutoLogoff)
                    {
                        await OpenLoginStartScreen(LoginPageNavigationType.AUTO_LOGOFF);
                    }
                    else
                    {
                        await OpenLoginStartScreen();
                    }
                }
                else
                {
                    // An active user with AutoLogoff set always goes to login-type selection,
                    // without the stored-user count check that OpenLoginStartScreen makes.
                    if (MOSetting.AutoLogoff)
                    {
                        //Show login page
                        App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.AUTO_LOGOFF));
                        return;
                    }

                    // Calendar-offer deep link. The decrypted value is expected as
                    // "accountId;number…": the account id is the text before the first ';' and the
                    // number is exactly the nine characters after it. For example, "A7;600100200"
                    // gives account "A7" and number "600100200".
                    if (App.Protocol != null &&
                        App.Protocol.Page == ProtocolPage.CALENDAR_OFFER &&
                        App.Protocol.Parameters.ContainsKey("value"))
                    {
                        var value = App.Protocol.Parameters["value"];
                        var str = value != null ? CryptographyExtensions.DecryptString(value) : string.Empty;
                        // The decrypted text is kept on the protocol in AdditionalParams, which
                        // later deep-link handling can read.
                        App.Protocol.AdditionalParams = str;
                        var accountId = str.Substring(0, str.IndexOf(";", StringComparison.Ordinal));
                        var number = str.Substring(str.IndexOf(";", StringComparison.Ordinal) + 1, 9);
                        var userList = await _userManager.GetAllUsers();
                        // Every stored user whose current account id matches is activated with the
                        // parsed number.
                        foreach (var user in userList)
                        {
                            if (user.CurrentUserAccId == accountId)
                            {
                                await _userManager.SetUserAccountAsActiveAndSave(user.mId, number);
                            }
                        }
                    }

                    // If active mUser and productId is not empty, set mUser as active
                    User activeUser = _userManager.ActiveUser;

                    // Policy housekeeping runs before the per-type branch because it reads
                    // App.Protocol and may clear it, and the later navigation code consumes
                    // whatever protocol is left.
                    await AddNewAndDeleteOldPolicy();

                    // Continue specified mUser product procedures
                    switch (activeUser.mUserType)
                    {
                        case UserType.MOBILE:
                            await ContinueMobileUser();
                            break;
                        case UserType.FIX:
                            // ContinueFixUser returns void, so this call is not awaited and
                            // UserCheck finishes while the fix flow is still running.
                            ContinueFixUser();
                            break;
                        case UserType.PROSPECT:
                            App.ShowScreen<MOOffersProspectPage>();
                            break;
                        // An UNKNOWN active user drops any pending deep link, is deleted, and the
                        // login start screen is shown.
                        case UserType.UNKNOWN:
                            App.Protocol = null;
                            await _userManager.RemoveUser(activeUser);
                            await OpenLoginStartScreen();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Created on the first ContinueMobileUser call with a contract request for the last used
        /// product and reused on later calls. The product id is therefore fixed at the first call
        /// of this view model instance.
        /// </summary>
        List<ApiBaseObject> _contractRequests = null;
        private async Task ContinueMobileUser()
        {
            var requestedList = new List<ApiBaseObject>();
            var initAwaitedRequest = _contractRequests ?? (_contractRequests = new List<ApiBaseObject>
            {
                new GetContractData(LastUsedProduct.mSecondApiId)
            });
            // A non-empty account code authorizes every cached request. Without one, each request
            // is unauthorized, so an authorization from an earlier round does not carry over to
            // the reused objects.
            if (!string.IsNullOrEmpty(_accountCode))
            {
                foreach (var apiBaseObject in initAwaitedRequest)
                {
                    apiBaseObject.Authorize(_accountCode);
                }
            }
            else
            {
                foreach (var apiBaseObject in initAwaitedRequest)
                {
                    apiBaseObject.UnAuthorize();
                }
            }

            _accountCode = string.Empty;
            // GetData is awaited on the shared list, and the result is then read back by type
            // through LoadData.
            await _apiInterface.GetData(initAwaitedRequest); // Wait for complete api based data
            requestedList.AddRange(initAwaitedRequest);

            // Get contract data object
            var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
            // Two failure paths, both ending the flow: success with no contract calls ShowError
            // with false, and any other error code calls ShowError with true.
            switch (contractData.ApiDataError.ErrorCode)
            {
                case (int) DataErrorType.SUCCESS:
                    if (contractData.Contract == null)
                    {
                        // Show popup with info if selected MSISDN is not available
                        ShowError(contractData, false);
                        return;
                    }
                    break;
                default:
                {
                    // Failed in api queue request, error may be in database
                    ShowError(contractData, true);
                    return;
                }
            }

            List<MobProduct> productList = new List<MobProduct>();
            // The contract, customer and account from the response form a single product marked as
            // logged before it is added to the user.
            MobProduct mobProduct = new MobProduct(contractData.Contract, contractData.Customer, contractData.Account)
            {
                mLogged = true
            };
            productList.Add(mobProduct);

            await _userManager.AddModUserProducts(productList);
            // Analytics account info is rebuilt, and the active MSISDN is tracked only when the
            // last used product has a non-empty id.
            _analyticsService.BuildAccountInfo(_userManager.ActiveUser);
            if (!string.IsNullOrEmpty(_userManager.ActiveUser?.LastUsedUserProduct()?.mSecondApiId))
            {
                _analyticsService.TrackMsisdnOrServiceId("msisdn_active", _userManager.ActiveUser?.LastUsedUserProduct()?.mSecondApiId);
            }

            if (_userManager.ActiveUser != null)
            {
                // The alert task is always unregistered first, then registered again only for a
                // non-temporary user with notifications enabled.
                BackgroundTaskHelper.UnregisterAlertTask();
                if (!_userManager.ActiveUser.mTemporrary && MOSetting.Notifications)
                {
                    BackgroundTaskHelper.RegisterAlertTask();
                }
            }

            // Postpaid contracts report the loyalty end date. A missing date or one strictly
            // before today is tracked as "open kontrakt", otherwise the date as dd.MM.yyyy. An end
            // date equal to today is still tracked as a date. Convert.ToDateTime parses with the
            // current culture.
            if (contractData.GetMobileContractType() == MobileContractType.Postpaid)
            {
                var loyaltyEndDate = contractData.GetLoyaltyEndDate;
                if (!string.IsNullOrEmpty(loyaltyEndDate))
                {
                    var endDate = Convert.ToDateTime(loyaltyEndDate);
                    if (DateTime.Now.Date > endDate.Date)
                    {
                        _analyticsService.TrackParams("Click", new Dictionary<string, string> {{ "data końca", "open kontrakt"}}, "data końca");
                    }
                    else
                    {
                        _analyticsService.TrackParams("Click", new Dictionary<string, string> {{ "data końca", endDate.ToString("dd.MM.yyyy")}}, "data końca");
                    }
                }
                else
                {
                    _analyticsService.TrackParams("Click", new Dictionary<string, string> {{ "data końca", "open kontrakt"}}, "data końca");
                }
            }

            GetAlerts.mAskForAlerts = true;

            // The lock page wins when lock screen is enabled, this pass did not come from the lock
            // page or back navigation, and App.CanAskForLockPin is still true. Its unlock callback
            // continues through HideLockPage, which repeats the consent check and the mobile
            // navigation below.
            if (MOSetting.LockScreen && !IsFromLockPage && !IsBack && App.CanAskForLockPin)
            {
                // Show lock screen page if settings allow it
                await ShowLockPage();
            }
            else if (MOSetting.ShowConsentAdvertisingId && !_userManager.ActiveUser.mTemporrary)
            {
                await NavigationService.NavigateAsync<ConsentToSendAdvertisingIdMobilePage>(null, false, true);
            }
            else
            {
                await NavigateToCorrectMobPage();
            }
        }

        /// <summary>
        /// Chooses the mobile landing screen in priority order: pending notification, then
        /// App.Protocol, then a saved tab tag, then the initial screen.
        /// </summary>
        private async Task NavigateToCorrectMobPage()
        {
            var contractType = _userManager.GetMobileContractType();
            Log.d(this, $"Contract type: {contractType}");
            // Now we can check if there are some Notifications waiting for display. If not we can try to open SpalshPage with protocol.
            if (App.ToastNotificationParams is int toastParam)
            {
                // A value of -1 opens the dashboard without any alert lookup and leaves the value
                // set.
                if (toastParam == -1)
                {
                    App.ShowMainScreen<DashboardPage>();
                    return;
                }
                // I need to provide primary key to have always previous saved alert in database
                var alerts = await _dataBase.ReadTable<Alert>();
                // The pending value is cleared only when the alert is found. A missing alert
                // leaves it set, and the method falls through to the initial screen.
                var alert = alerts.FirstOrDefault(a => a.mId == App.ToastNotificationParams);
                if (alert != null)
                {
                    await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(alert, LastUsedProduct.mSecondApiId);
                    App.ToastNotificationParams = null;

                    if (!string.IsNullOrEmpty(alert.mAlertLinkUrl))
                    {
                        // Alerts without a protocol URL are marked read but still land on the
                        // initial screen.
                        if (MOProtocol.IsProtocolUrl(alert.mAlertLinkUrl))
                        {
                            MOProtocol protocol = MOProtocol.FromUrl(alert.mAlertLinkUrl);
                            await _deeplinkService.Handle(protocol, NavigationService, alert);
                            return;
                        }
                    }
                }
            }
            else if (App.Protocol is MOProtocol protocol)
            {
                // Save protocol
                MOProtocol defaultProtocol = App.Protocol;
                // The protocol is cleared before its type is checked, so a non-mobile protocol is
                // discarded here and the initial screen is shown.
                App.Protocol = null;

                if (defaultProtocol.Type == ProtocolType.MOBILE)
                {
                    await _deeplinkService.Handle(defaultProtocol, NavigationService);
                    return;
                }
            }
            else
            {
                // A tag that differs from the default opens the matching main screen once; the tag
                // is then reset to the default. With the invoice tag on a prepaid contract no
                // screen is shown here, but the tag is still reset and the method returns.
                int pivotTag = (int)MOSetting.AutologinMoveToPivotTag;
                if (pivotTag != GlobalSettings.DefaultMobilePivotTag)
                {
                    if (pivotTag == GlobalSettings.ACCOUNT_TAG)
                    {
                        // Show account overview screen
                        App.ShowMainScreen<PackagesPageMobile>();
                    }
                    // Mobile menu
                    else if (pivotTag == GlobalSettings.DASHBOARD_TAG)
                    {
                        // Show dashboard menu
                        App.ShowMainScreen<DashboardPage>();
                    }
                    else if (pivotTag == GlobalSettings.CONTACT_TAG)
                    {
                        // Show contact page
                        App.ShowMainScreen<ContactToPage>();
                    }
                    else if (pivotTag == GlobalSettings.INVOICE_TAG)
                    {
                        // Show invoice page if not prepaid
                        if (contractType != MobileContractType.Prepaid)
                        {
                            App.ShowMainScreen<InvoicePage>();
                        }
                    }
                    else if (pivotTag == GlobalSettings.OFFER_TAG)
                    {
                        // Show offer menu
                        App.ShowMainScreen<OffersMainPage>();
                    }
                    else if (pivotTag == GlobalSettings.RECHARGES_TAG || pivotTag == GlobalSettings.RECHARGE_USER_TAG)
                    {
                        // Show recharges menu
                        App.ShowMainScreen<RechargesPageMobile>();
                    }
                    else if (pivotTag == GlobalSettings.SERVICES_TAG)
                    {
                        // Show services menu
                        App.ShowMainScreen<ServicesPage>();
                    }
                    // Default (return to main page)
                    else
                    {
                        App.ShowInitialScreen(false);
                    }

                    // Save never mind
                    MOSetting.AutologinMoveToPivotTag.Save(GlobalSettings.DefaultMobilePivotTag);
                    return;
                }
            }

            App.ShowInitialScreen(false);
        }

        /// <summary>
        /// Copies alerts from the last alerts API result into the database when it succeeded or was
        /// served from cache. Each alert's product requests get that alert's id before they are
        /// saved. A separate notification payload with a non-blank description is stored as one
        /// extra alert for the active user's product. The badge is refreshed after each save.
        /// </summary>
        async Task SaveAlertsAsync()
        {
            var getAlerts = _apiInterface.LoadData(ApiDataTypes.M_GET_ALERTS) as GetAlerts;
            if (getAlerts != null && (getAlerts.ApiDataError.ErrorCode == (int) DataErrorType.SUCCESS || getAlerts.ApiDataError.CachedData))
            {
                if (getAlerts.Alerts != null && getAlerts.Alerts.Any())
                {
                    await _dataBase.SaveNewInTable(getAlerts.Alerts);
                    await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(null, LastUsedProduct.mSecondApiId);
                    foreach (Alert alert in getAlerts.Alerts)
                    {
                        if (alert.mProductRequestList.Any())
                        {
                            foreach (var alertService in alert.mProductRequestList)
                            {
                                alertService.mAlertId = alert.mId;
                            }
                            await _dataBase.SaveNewInTable(alert.mProductRequestList);
                        }
                    }
                }
            }

            var notification = _apiInterface.LoadData<AlertJsonModel>() as AlertJsonModel;
            if (notification != null && notification.notification != null && !string.IsNullOrWhiteSpace(notification.notification.desc))
            {
                var list = new List<Alert>();
                list.Add(new Alert(notification.notification, _userManager.ActiveUser.mProductSecondApiId));
                await _dataBase.SaveNewInTable(list);
                await NotificationsPageViewModel.SetAsReadAndChangeBadgeIcon(null, LastUsedProduct.mSecondApiId);
            }
        }

        private async void ContinueFixUser()
        {
            // The fix path never handles notification alerts, so any pending one is dropped at the
            // start.
            App.ToastNotificationParams = null;
            var requestedList = new List<ApiBaseObject>();

            // Get fix customer authentication data
            var customerAccounts = new GetCustomerAuthData();
            // Customer auth data is fetched first because its account list feeds the product
            // request.
            customerAccounts = await _apiInterface.GetData(customerAccounts) as GetCustomerAuthData;
            requestedList.Add(customerAccounts);

            bool showMainPage = false; // for default, don't enter to main page
            // Cached auth data counts as usable, the same as a fresh success.
            if (customerAccounts.ApiDataError.ErrorCode == (int) DataErrorType.SUCCESS || customerAccounts.ApiDataError.CachedData)
            {
                // Then get product list from all accounts
                var initAwaitedRequest = new List<ApiBaseObject>
                {
                    new GetProductData(customerAccounts.Accounts)
                };
                initAwaitedRequest = await _apiInterface.GetData(initAwaitedRequest);
                requestedList.AddRange(initAwaitedRequest);

                // Get product info object
                var productData = initAwaitedRequest.FirstOrDefault((item) => item.GetApiType() == ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;

                // Segment data of the user
                var segment = customerAccounts.Segment;

                // Save segment for each Fix product in list
                if (productData.ApiDataError.ErrorCode == (int) DataErrorType.SUCCESS)
                {
                    // The customer segment is copied onto every product before the products are
                    // stored.
                    FixEvidenceProduct.SetSegmentInFixProduct(productData.UserProductList, segment);
                    await _userManager.AddModUserProducts(productData.UserProductList);

                    showMainPage = true;
                }
                else if (_userManager.ActiveUser.mIsResolved)
                {
                    showMainPage = true;
                    Log.d(this, "Can't refresh product list for user");
                }
                else
                {
                    await OpenLoginStartScreen();
                    Log.d(this, "Can't refresh product list for user, first try time");
                    return;
                }
            }
            else
            {
                // Error code -403 logs the user out and leaves showMainPage false, so nothing
                // below runs.
                if (customerAccounts?.ApiDataError?.ErrorCode == -403)
                {
                    // session expired- logout
                    AutoLogOutUser();
                }
                else
                {
                    // Same fallback as above when the account list itself cannot be fetched.
                    if (_userManager.ActiveUser.mIsResolved)
                    {
                        showMainPage = true;
                        Log.e(this, "Can't get account list");
                    }
                    else
                    {
                        await OpenLoginStartScreen();
                        Log.e(this, "Can't get account list, first try time");
                    }
                }
            }

            // Fix users skip the advertising-id consent page that mobile users get; they go
            // straight to the lock page or to fix navigation.
            if (showMainPage)
            {
                _analyticsService.BuildAccountInfo(_userManager.ActiveUser);
                if (!string.IsNullOrEmpty(_userManager.ActiveUser?.LastUsedUserProduct()?.mSecondApiId))
                {
                    _analyticsService.TrackMsisdnOrServiceId("id_service", _userManager.ActiveUser?.LastUsedUserProduct()?.mSecondApiId);
                }

                if (MOSetting.LockScreen && !IsFromLockPage && !IsBack && App.CanAskForLockPin)
                {
                    // Show lock screen page if settings allow it
                    await ShowLockPage();
                }
                else
                {
                    await NavigateToCorrectFixPage();
                }
            }
        }

        /// <summary>
        /// Takes and clears App.Protocol. Only a FIX protocol goes to the deep-link handler; any
        /// other, or none, leads to the initial screen.
        /// </summary>
        private async Task NavigateToCorrectFixPage()
        {
            // Save protocol
            MOProtocol defaultProtocol = App.Protocol;
            App.Protocol = null;

            if (defaultProtocol?.Type == ProtocolType.FIX)
            {
                await _deeplinkService.Handle(defaultProtocol, NavigationService);
                return;
            }

            App.ShowInitialScreen(false);
        }

        #endregion

        #region L O C K   S C R E E N

        /// <summary>
        /// Progress is hidden while the lock page is up. The unlock callback awaits HideLockPage,
        /// which navigates onward, and only then sets CanAskForLockPin to false so later passes
        /// skip the lock page.
        /// </summary>
        async Task ShowLockPage()
        {
            ProgressVisibility = false;

            await NavigationService.NavigateAsync<MOLockPage>(new LockBundle(
                async () =>
                {
                    await HideLockPage();
                    App.CanAskForLockPin = false;
                },
                isFingerprint: MOSetting.LockScreenFinger,
                isFace: MOSetting.LockScreenFace,
                sensorToOpen: SensorType.None), true, true);
        }

        /// <summary>
        /// Progress comes back on while the next screen loads. With an empty modal stack it returns
        /// without navigating.
        /// </summary>
        async Task HideLockPage()
        {
            ProgressVisibility = true;

            if (!NavigationService.ModalStack.Any())
            {
                return;
            }

            await NavigationService.PopModalAsync();
            // A 250 ms wait follows the modal pop before the next navigation starts.
            await Task.Delay(250);

            // Mobile users get the consent check and then mobile navigation, fix users get fix
            // navigation, and any other type stays where it is.
            if (_userManager.ActiveUser.mUserType == UserType.MOBILE)
            {
                if (MOSetting.ShowConsentAdvertisingId && !_userManager.ActiveUser.mTemporrary)
                {
                    await NavigationService.NavigateAsync<ConsentToSendAdvertisingIdMobilePage>(null, false, true);
                }
                else
                {
                    await NavigateToCorrectMobPage();
                }
            }
            else if (_userManager.ActiveUser.mUserType == UserType.FIX)
            {
                await NavigateToCorrectFixPage();
            }
        }

        /// <summary>
        /// Deletes stored policies older than the retention period, then stores a policy carried by
        /// a mobile POLICY deep link.
        /// </summary>
        private async Task AddNewAndDeleteOldPolicy()
        {
            /// Delete old polices
            var policies = await _dataBase.ReadTable<PolicyNumberDataBaseObject>();
            foreach (var policy in policies)
            {
                // A policy is deleted once DateTo plus DELETE_POLICY_AFTER days is earlier than
                // today.
                if (policy.DateTo.AddDays(GlobalSettings.DELETE_POLICY_AFTER) < DateTime.Today)
                {
                    await _dataBase.Remove(policy);
                }
            }

            // Add new polices
            MOProtocol protocol = App.Protocol;
            // The pattern test also covers a null protocol.
            if (protocol is MOProtocol && protocol.Type == ProtocolType.MOBILE && App.Protocol.Page == ProtocolPage.POLICY)
            {
                PolicyNumberDataBaseObject newPolicy = new PolicyNumberDataBaseObject();
                // AdditionalParams is read by fixed positions: characters 0–9 hold the start date
                // and 11–20 the end date, both dd-MM-yyyy, and the policy number starts at index
                // 22. The layout is "dd-MM-yyyy#dd-MM-yyyy#number".
                if (!DateTime.TryParseExact(protocol.AdditionalParams.Substring(0, 10), "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateFrom) ||
                    !DateTime.TryParseExact(protocol.AdditionalParams.Substring(11, 10), "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTo))
                {
                    // A date that fails to parse drops the deep link, so mobile navigation does
                    // not handle it later.
                    App.Protocol = null;
                    return;
                }
                //parse input params, first 2 params for format p=04-09-2019#18-10-2019#Producer-Yamakasi. dd-mm-yyy, and last param format is always the same
                newPolicy.DateFrom = dateFrom;
                newPolicy.DateTo = dateTo;
                newPolicy.PolicyNumber = protocol.AdditionalParams.Substring(22);
                if (newPolicy.PolicyNumber != null)
                {
                    bool isPolicyInDb = false;
                    // The table is read again so the duplicate check sees the state after the
                    // deletions above.
                    policies = await _dataBase.ReadTable<PolicyNumberDataBaseObject>();
                    foreach (PolicyNumberDataBaseObject policyObj in policies)
                    {
                        // A policy counts as a duplicate only when the start date, end date and
                        // number all match.
                        if (policyObj.DateFrom == newPolicy.DateFrom && policyObj.DateTo == newPolicy.DateTo && policyObj.PolicyNumber == newPolicy.PolicyNumber)
                        {
                            isPolicyInDb = true;
                        }
                    }

                    // An already expired policy from a link is not saved, so the next pass does
                    // not have to delete it.
                    if (!isPolicyInDb && newPolicy.DateTo >= DateTime.Today)
                    {
                        await _dataBase.SaveNewInTable(newPolicy);
                    }

                    // The protocol is cleared after processing, so NavigateToCorrectMobPage finds
                    // none and uses the tab tag or the initial screen.
                    App.Protocol = null;
                }
            }
        }

        #endregion
    }
}
