/*
 * Acts as the shared base view model for the app's pages, holding bindable navigation-bar,
 * progress, error-tile, avatar and account-code state that views read and update through change
 * notifications. Its constructor resolves the database, user, API and analytics services, wires
 * the popup and drawer commands, applies theme colours and works out how many days remain on the
 * contract. Pages drive its lifecycle by calling OnAppearing, OnDisappearing, OnAppSleep and
 * OnAppResume, while subclasses override the virtual hooks such as RefreshData,
 * RequestedButtonType and HasFabInternal. API results flow through ShowError and
 * HandleImportantErrors, which either log the user out, redirect to another page, open the
 * account-code flow or fill the error tile. Popups store up to three callbacks in shared fields
 * that the button commands run once and then clear, so a popup's callbacks should be set before
 * its buttons can be pressed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Messages;
using QuareLix.Mvvm;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using PCLStorage;
using Xamarin.Forms;
using FFImageLoading;

namespace QuareLix.ViewModel
{
    /// <summary>
    /// Derives from BindableBase, whose SetProperty returns true only when the stored value
    /// actually changed; several setters here rely on that to raise extra notifications for
    /// dependent read-only properties.
    /// </summary>
    public class BaseViewModel : BindableBase
    {
        /// <summary>
        /// KEEP IN MIND WHEN ADDING NEW PROPERTY HERE!
        /// IF THIS VALUE CAN BE CONSIDERED STATIC,
        /// PLEASE LEAVE PROPERTY CREATION EMPTY (DEFAULTED)
        /// SO WE WILL SAVE SOME NOT NECESSARY OPERATIONS
        /// </summary>
        #region COMMANDS

        public ICommand IconNavCommand { get; protected set; }
        /// <summary>
        /// Bound to the popup buttons; each command runs the matching stored callback, if any, and
        /// then closes the top popup.
        /// </summary>
        public ICommand LeftButtonClicked { get; protected set; }
        public ICommand RightButtonClicked { get; protected set; }
        public ICommand ThirdButtonClicked { get; protected set; }

        #endregion

        #region PROPERTIES

        public INavigationService NavigationService { get; set; }
        public bool IsBack { get; set; }
        public bool IsFromAccountCodeTile { get; set; }
        /// <summary>
        /// -1 marks the remaining contract days as not yet known; IsEndOfContract treats it as
        /// false.
        /// </summary>
        private int _countDays = -1;
        private bool _hasNavBar = true;
        private bool _hasFAB;
        private bool _isAllLoaded;
        private bool _isExpandedFAB;
        private bool _loginProgressVisibility = true;
        private bool _navAvatarButtonIsVisible = true;
        private bool _errorVisibility;
        private bool _progressVisibility;
        private bool _popUpInputIsVisible;
        private bool _hasBarMenuSubButton;
        private bool _accountCodeTileVisibility;
        private bool _autoLogAccountTileVisibility;
        private string _msisdnAccountCode;
        private string _messageAccountCode;
        /// <summary>
        /// Records which API data type raised the error currently shown, so that only a later
        /// success from that same type can hide it in HandleImportantErrors.
        /// </summary>
        private ApiDataTypes _errorVisibilityOwner;
        private string _navTextButton = string.Empty;
        private string _popUpInputIsText = string.Empty;
        private ImageSource _userImage;

        private NavBarMenuButtonType _navBarButtonType = NavBarMenuButtonType.None;
        private UserProduct _lastUsedProduct;

        /// <summary>
        /// Callbacks for the current popup's buttons, filled by the DisplayAlert methods and
        /// cleared by whichever button command runs.
        /// </summary>
        private Action _firstButtonAction;
        private Action _secondButtonAction;
        private Action _thirdButtonAction;

        public bool IsLockPageAfterResumeEnabled { get; set; }

        /// <summary>
        /// Visible only when the bar has no sub-button, the nav bar is shown, a user is signed in
        /// and the flag allows it; dropping any condition, for example signing out, hides the
        /// avatar even though the flag stays true.
        /// </summary>
        public bool NavAvatarButtonIsVisible
        {
            get { return !HasBarMenuSubButton && HasNavBar && _userManager != null && _userManager.ActiveUser != null && _navAvatarButtonIsVisible; }
            set { SetProperty(ref _navAvatarButtonIsVisible, value); }
        }

        public string NavTextButton
        {
            get { return _navTextButton; }
            set
            {
                // The text button changing is used as the trigger for re-evaluating the computed
                // avatar visibility, so bindings refresh it.
                if (SetProperty(ref _navTextButton, value))
                {
                    OnPropertyChanged(nameof(NavAvatarButtonIsVisible));
                }
            }
        }

        /// <summary>
        /// Throws if App.CurrentPage is null, since the cast result is dereferenced directly.
        /// </summary>
        public string PageTitle => ((Page)App.CurrentPage).Title;

        /// <summary>
        /// True for every button type except None, including Drawer, which has no icon name in
        /// NavBarMenuButton.
        /// </summary>
        public bool HasMenuIcon => NavBarButtonType != NavBarMenuButtonType.None;

        public bool HasNavBar
        {
            get { return _hasNavBar; }
            set { SetProperty(ref _hasNavBar, value); }
        }

        public bool HasFAB
        {
            get { return _hasFAB; }
            private set { SetProperty(ref _hasFAB, value); }
        }

        protected virtual bool HasFabInternal => false;

        public bool IsExpandedFAB
        {
            get { return _isExpandedFAB; }
            set { SetProperty(ref _isExpandedFAB, value); }
        }

        public NavBarMenuButtonType NavBarButtonType
        {
            get { return _navBarButtonType; }
            set
            {
                // HasMenuIcon and NavBarMenuButton are computed from the type, so both are
                // announced only when the type really changes.
                if (SetProperty(ref _navBarButtonType, value))
                {
                    OnPropertyChanged(nameof(HasMenuIcon));
                    OnPropertyChanged(nameof(NavBarMenuButton));
                }
            }
        }

        public string NavBarMenuButton
        {
            get
            {
                // Maps the button type to an image resource name; Drawer and None yield an empty
                // string.
                switch (NavBarButtonType)
                {
                    case NavBarMenuButtonType.Back: return "back_arrow";
                    case NavBarMenuButtonType.Cancel: return "close";
                    default: return string.Empty;
                }
            }
        }

        public bool PopUpInputIsVisible
        {
            get { return _popUpInputIsVisible; }
            set { SetProperty(ref _popUpInputIsVisible, value); }
        }

        public string PopUpInputText
        {
            get { return _popUpInputIsText; }
            set { SetProperty(ref _popUpInputIsText, value); }
        }

        /// <summary>
        /// Uses the master-detail root's detail page when a root page exists, otherwise the
        /// application's main page.
        /// </summary>
        public Page CurrentPage => App.RootPage != null ? App.RootPage.Detail : Application.Current.MainPage;

        // Warning: it can be null if cannot be found
        protected UserProduct LastUsedProduct =>
            _lastUsedProduct ?? (_lastUsedProduct = _userManager.ActiveUser?.LastUsedUserProduct());

        /// <summary>
        /// Start values are replaced by theme resources in RefreshNavigationColors, which the
        /// constructor calls.
        /// </summary>
        private Color _barColor = Color.Transparent;
        public Color BarColor
        {
            get { return _barColor; }
            set { SetProperty(ref _barColor, value); }
        }

        private Color _barTextColor = Color.White;
        public Color BarTextColor
        {
            get { return _barTextColor; }
            set { SetProperty(ref _barTextColor, value); }
        }

        public bool HasBarMenuSubButton
        {
            get { return _hasBarMenuSubButton; }
            set
            {
                if (SetProperty(ref _hasBarMenuSubButton, value))
                {
                    OnPropertyChanged(nameof(NavAvatarButtonIsVisible));
                }
            }
        }

        private Color _mainAccentBrush = Color.Transparent;

        public Color MainAccentBrush
        {
            get { return _mainAccentBrush; }
            set { SetProperty(ref _mainAccentBrush, value); }
        }

        public bool ProgressVisibility
        {
            get { return _progressVisibility; }
            set
            {
                // OnProgressChanged runs only on an actual change, so setting the same value twice
                // does not call the subclass hook twice.
                if (SetProperty(ref _progressVisibility, value))
                    OnProgressChanged();
            }
        }

        public bool LoginProgressVisibility
        {
            get { return _loginProgressVisibility; }
            set
            {
                if (SetProperty(ref _loginProgressVisibility, value))
                    OnProgressChanged();
            }
        }

        public ImageSource UserImage
        {
            get { return _userImage; }
            set { SetProperty(ref _userImage, value); }
        }

        /// <summary>
        /// The drawer can only be opened while the nav bar is shown and the button type is Drawer.
        /// </summary>
        public bool IsDrawerOpenable => HasNavBar && NavBarButtonType == NavBarMenuButtonType.Drawer;

        public bool IsTouchSensitive { get; set; }

        public bool ErrorVisibility
        {
            get { return _errorVisibility; }
            set { SetProperty(ref _errorVisibility, value); }
        }

        public bool AutoLogAccountTileVisibility
        {
            get { return _autoLogAccountTileVisibility; }
            set { SetProperty(ref _autoLogAccountTileVisibility, value); }
        }

        public string MsisdnAccountCode
        {
            get { return _msisdnAccountCode; }
            set { SetProperty(ref _msisdnAccountCode, value); }
        }

        public string MessageAccountCode
        {
            get { return _messageAccountCode; }
            set { SetProperty(ref _messageAccountCode, value); }
        }

        public bool AccountCodeTileVisibility
        {
            get { return _accountCodeTileVisibility; }
            set { SetProperty(ref _accountCodeTileVisibility, value); }
        }
        
        /// <summary>
        /// Starts as an empty error object so bindings never read a null ErrorData.
        /// </summary>
        private TileErrorData _errorData = new TileErrorData();

        public TileErrorData ErrorData
        {
            get { return _errorData; }
            set { SetProperty(ref _errorData, value); }
        }

        /// <summary>
        /// Assigned by the view; ShowSnackBar and HideSnack do nothing while these are null.
        /// </summary>
        public Action<string, Command, string, int> ActionShowSnackbar { get; set; }
        public Action ActionHideSnackbar { get; set; }
        public delegate void AccountCodeTileVisibilityEventHandler(bool newValue);
        public bool IsFromLockPage { get; set; }

        public int CountDays
        {
            get { return _countDays; }
            set
            {
                // Compares before SetProperty so IsEndOfContract is raised only when the day count
                // changes.
                if (!value.Equals(_countDays))
                {
                    SetProperty(ref _countDays, value);
                    OnPropertyChanged(nameof(IsEndOfContract));
                }
            }
        }

        public bool IsEndOfContract
        {
            get
            {
                // Prepaid contracts never count as ending, whatever CountDays holds.
                if (_userManager.GetMobileContractType() == MobileContractType.Prepaid) return false;
                // True when the known day count is at or below the threshold; with a threshold of
                // 30, CountDays 10 gives true, 45 gives false and the unknown value -1 gives false
                // even though it is below 30.
                return GlobalSettings.DAYS_OFFER_READY >= CountDays && CountDays != -1;
            }
        }

        /// <summary>
        /// Compares against the platform name string that Xamarin.Forms reports at runtime.
        /// </summary>
        public bool IsAndroid => Device.RuntimePlatform == "Android";

        /// <summary>
        /// Used as the suffix of the analytics view names tracked by the FAB item handlers; they
        /// skip tracking when it is empty.
        /// </summary>
        public string GaViewName { get; set; }

        public Action ClosePopup { get; internal set; }
        protected bool _appAfterSleep;
        protected bool _isLockScreenRequested;
        protected bool _pendingCodeAccountQuestion;
        protected object _navigationInParams;
        protected readonly IDataBase _dataBase;
        protected readonly IUserManager _userManager;
        protected readonly IApiInterface _apiInterface;
        protected readonly IAnalyticsService _analyticsService;
        protected List<ApiBaseObject> _apiObjectToLoad;
        protected List<ApiBaseObject> cgf, _dataUrlsList, jsonCmsContentList, Requests, _data, _getData, apiRequestsList, _apiDataObjects;
        /// <summary>
        /// Saved by LoginFromAutoLogin as the pivot tag to open after logging in.
        /// </summary>
        protected int _defaultPageTag = GlobalSettings.DefaultMobilePivotTag;
        protected string _pendingCodeAccountMessage = string.Empty;

        public bool IsAllLoaded
        {
            get { return _isAllLoaded; }
            set { SetProperty(ref _isAllLoaded, value); }
        }

        #endregion

        /// <summary>
        /// Services are resolved from the container here rather than injected, so every subclass
        /// shares the same construction path and must have them registered first.
        /// </summary>
        public BaseViewModel()
        {
            _dataBase = Ioc.Resolve<IDataBase>();
            _userManager = Ioc.Resolve<IUserManager>();
            _apiInterface = Ioc.Resolve<IApiInterface>();
            _analyticsService = Ioc.Resolve<IAnalyticsService>();

            // Runs the stored callback first, then clears all three so a later popup without
            // callbacks cannot fire a stale one, and only then closes the popup.
            LeftButtonClicked = new Command(async () =>
            {
                _firstButtonAction?.Invoke();
                _firstButtonAction = null;
                _secondButtonAction = null;
                _thirdButtonAction = null;
                await NavigationService.PopPopupAsync();
            });

            // Same sequence as the left button but runs the second stored callback.
            RightButtonClicked = new Command(async () =>
            {
                _secondButtonAction?.Invoke();
                _firstButtonAction = null;
                _secondButtonAction = null;
                _thirdButtonAction = null;
                await NavigationService.PopPopupAsync();
            });

            // Same sequence for the third button, which only DisplayAlertThreeButtons fills.
            ThirdButtonClicked = new Command(async () =>
            {
                _thirdButtonAction?.Invoke();
                _firstButtonAction = null;
                _secondButtonAction = null;
                _thirdButtonAction = null;
                await NavigationService.PopPopupAsync();
            });

            // Toggles the master pane only when the main page is the app's master-detail page; on
            // any other main page the command does nothing.
            IconNavCommand = new Command(() =>
            {
                if (Application.Current.MainPage is MOMasterDetailPage master)
                {
                    master.ChangeSplitView(!master.IsMasterPresented);
                }
            });

            // Applies theme colours at construction so the bar is coloured before the first
            // OnAppearing.
            RefreshNavigationColors();

            //GET END OF OFFER DATA
            if (CountDays == -1 && !(this is SplashViewModel))
            {
                // The splash view model is excluded from the contract lookup; a failed load is
                // logged and leaves CountDays at -1.
                GetContractData contractData = null;
                try
                {
                    contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
                }
                catch (Exception e)
                {
                    Log.e(this, $"Unable to get this data in {this}", e);
                }

                if (contractData != null)
                {
                    // Uses the data when the call succeeded or when it came from cache despite an
                    // error.
                    if (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData)
                    {
                        var loyaltyEndDate = contractData.GetLoyaltyEndDate;
                        if (!string.IsNullOrEmpty(loyaltyEndDate))
                        {
                            // Parsed with Convert.ToDateTime, which applies the current culture's
                            // date format.
                            DateTime endDate = Convert.ToDateTime(loyaltyEndDate);
                            endDate = endDate.Date;
                            DateTime dateTime = DateTime.Now;
                            dateTime = dateTime.Date;
                            // Both sides are reduced to midnight, so the result is whole calendar
                            // days: an end date tomorrow gives 1 whatever the time now is, today
                            // gives 0 and yesterday gives -1.
                            CountDays = (endDate - dateTime).Days;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The default duration is 4000; callers may pass other values such as -1, which
        /// OnNewNotificationReceived uses.
        /// </summary>
        public void ShowSnackBar(string message, Command buttonAction = null, string buttonText = null, int duration = 4000)
        {
            ActionShowSnackbar?.Invoke(message, buttonAction, buttonText, duration);
        }

        public void HideSnack()
        {
            ActionHideSnackbar?.Invoke();
        }

        /// <summary>
        /// The FAB appears only if the subclass override of HasFabInternal allows it.
        /// </summary>
        public void ShowFab()
        {
            HasFAB = HasFabInternal;
        }

        public void HideFab()
        {
            HasFAB = false;
        }

        /// <summary>
        /// Shows a snackbar whose button opens the notifications screen, passing -1 instead of the
        /// default duration, and then refreshes the unread badge.
        /// </summary>
        public virtual async Task OnNewNotificationReceived(Alert alert)
        {
            Log.d(this, "View got notification callback: " + alert, nameof(OnNewNotificationReceived));
            ShowSnackBar(Str.MiscNotificationSnackbarMessage.Value(), new Command(() =>
            {
                App.ShowMainScreen<NotificationsPage>(null);
            }), Str.GO_TO.Value(), -1);

            await UpdateNotifyIcon();
        }

        public virtual async Task UpdateNotifyIcon()
        {
            // Reads every stored alert and keeps only unread ones before passing them on for the
            // badge count.
            var alertList = await _dataBase.ReadTable<Alert>();
            alertList = alertList.Where(a => !a.mIsRead).ToList();

            if (alertList != null)
            {
                await UpdateNotifyIcon(alertList);
            }
        }

        public virtual Task UpdateNotifyIcon(List<Alert> alerts)
        {
            if (alerts != null)
            {
                // The badge shows the number of alerts passed in; the platform badge service may
                // be absent, in which case nothing happens.
                DependencyService.Get<IBadgeManager>()?.PrepareBadge(alerts.Count);
            }

            return Task.FromResult(false);
        }


        /// <summary>
        /// Returning true by default; subclasses override to change how the hardware back press is
        /// handled.
        /// </summary>
        public virtual bool HardwareButtons_BackPressed()
        {
            return true;
        }

        /// <summary>
        /// Subclasses override to fetch fresh data; authInfo carries the account code when called
        /// from SetAccountCode.
        /// </summary>
        public virtual Task RefreshData(string authInfo = null)
        {
            Log.d(this, "RefreshData not implemented", nameof(RefreshData));
            return Task.FromResult(false);
        }

        /// <summary>
        /// Reads cached data and shows them
        /// </summary>
        /// <returns></returns>
        public virtual Task ReloadData()
        {
            Log.d(this, "ReloadData not implemented", nameof(ReloadData));
            return Task.FromResult(false);
        }

        public virtual void ItemTapped(object item)
        {
            Log.d(this, "ItemTapped", nameof(ItemTapped));
        }

        public void SetAccentColor(Color colorBrush)
        {
            MainAccentBrush = colorBrush;
        }

        public void HideError()
        {
            // Clears both the error tile and the auto-login tile together.
            ErrorVisibility = false;
            AutoLogAccountTileVisibility = false;
        }

        public void GoToBlackoutPage(string errorDesc)
        {
            // Passes the error description to the blackout screen through a data bundle.
            App.ShowScreen<BlackoutPage>(new DataBundle<string>(errorDesc));
        }

        public void GoToAccountCodePage()
        {

            // Runs on the main thread because it navigates; unsubscribing before subscribing keeps
            // exactly one handler per message even when this is called repeatedly.
            Device.BeginInvokeOnMainThread(async () =>
            {
                MessagingCenter.Unsubscribe<object, AccountCodeAuthorizedMessage>(this, "AccountCodeAuthorizedMessage");
                MessagingCenter.Subscribe<object, AccountCodeAuthorizedMessage>(this, "AccountCodeAuthorizedMessage",
                    OnAccountCodeAuthorizedMessage);
                MessagingCenter.Unsubscribe<object, AccountCodeCancelledMessage>(this, "AccountCodeCancelledMessage");
                MessagingCenter.Subscribe<object, AccountCodeCancelledMessage>(this, "AccountCodeCancelledMessage", OnAccountCodeCancelledMessage);
                // The page receives the MSISDN and message currently held in MsisdnAccountCode and
                // MessageAccountCode.
                await NavigationService.NavigateAsync<AccountCodePage>(new AccountCodeBundle(MsisdnAccountCode, MessageAccountCode));
            });
        }

        /// <summary>
        /// Important errors are handled first and end the method; otherwise cached data, an API
        /// object or the emergency type decides the error owner and the tile text.
        /// </summary>
        public void ShowError(ApiBaseObject apiObject, bool showAccountCodeQuestion = false,
            ApiDataTypes? emergencyApiType = null, bool fixCodeAccount = false, bool showLogoutButton = false)
        {
            if (HandleImportantErrors(apiObject, showAccountCodeQuestion, fixCodeAccount))
            {
                return;
            }

            // Data served from cache with an error: mobile users see the API's description, fix
            // users the default content, and any other user type keeps the previous ErrorData
            // while the tile is still shown.
            if (apiObject?.ApiDataError != null && apiObject.ApiDataError.CachedData)
            {
                if (_userManager.ActiveUser?.mUserType == UserType.MOBILE)
                {
                    ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(),
                        apiObject.ApiDataError.ErrorDescription, showLogoutButton);
                }
                else if (_userManager.ActiveUser?.mUserType == UserType.FIX)
                {
                    ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.LoadErrorDefaultContent.Value(), showLogoutButton);
                }

                _errorVisibilityOwner = apiObject.GetApiType();
                ErrorVisibility = true;
                return;
            }

            // Without an API object the caller must supply emergencyApiType; with neither the
            // method logs and returns without showing the tile.
            if (apiObject != null)
            {
                _errorVisibilityOwner = apiObject.GetApiType();
            }
            else if(apiObject == null && emergencyApiType != null)
            {
                _errorVisibilityOwner = (ApiDataTypes)emergencyApiType;
            }
            else
            {
                Log.e(this, "Unable to detect api base object data type, error info method doesn't support this case");
                return;
            }
            
            // Mobile users see the API description when one exists; everyone else, or an empty
            // description, gets the default content.
            if (_userManager.ActiveUser?.mUserType == UserType.MOBILE &&
                !string.IsNullOrEmpty(apiObject?.ApiDataError?.ErrorDescription))
            {
                ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(),
                    apiObject.ApiDataError.ErrorDescription, showLogoutButton);
            }
            else
            {
                ErrorData = new TileErrorData(Str.LoadErrorDefaultTitle.Value(), Str.LoadErrorDefaultContent.Value(), showLogoutButton);
            }

            ErrorVisibility = true;
        }

        /// <summary>
        /// Empty or null title and content fall back to the default load-error strings.
        /// </summary>
        public void ShowError(string content = null, string title = null)
        {
            if (string.IsNullOrEmpty(title))
                title = Str.LoadErrorDefaultTitle.Value();
            if (string.IsNullOrEmpty(content))
                content = Str.LoadErrorDefaultContent.Value();

            ErrorData = new TileErrorData(title, content);
            ErrorVisibility = true;
        }

        public virtual void ChangeViewProgressState(bool isInProgress)
        {
            // Starting progress hides any error and the auto-login tile so they do not overlap the
            // spinner.
            if (isInProgress)
            {
                HideError();
                ProgressVisibility = true;
            }
            else
            {
                ProgressVisibility = false;
            }
        }

        public virtual Task OnAccountCodePageCancelled()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Hides the account-code tile and reloads data with the code, so the subclass RefreshData
        /// receives it as authInfo.
        /// </summary>
        public virtual async Task SetAccountCode(string code)
        {
            AccountCodeTileVisibility = false;
            await RefreshData(code);
        }

        public void CancelAuthorizeUserByCode()
        {
            HideAccountCodeQuestion();
        }

        public async void CreateAccountFromAutoLogin()
        {
            // Opens registration in the auto-login user mode.
            await NavigationService.NavigateAsync<MORegistrationPage>(new RegistrationBundle(RegistrationPageNavigationType.AL_USER,null),false,true);
        }

        public async void LoginFromAutoLogin()
        {
            // Before opening the login page, stores the last product's second API id encrypted for
            // pre-filling the login field, and the pivot tag to open afterwards.
            _analyticsService.TrackView("wymagane logowanie");
            if (LastUsedProduct != null)
            {
                if (LastUsedProduct.mSecondApiId != null)
                {
                    MOSetting.AutologinNumberToFillInLogin.Save(LastUsedProduct.mSecondApiId.EncryptString());
                }
            }
            MOSetting.AutologinMoveToPivotTag.Save(_defaultPageTag);
            await NavigationService.NavigateAsync<MOLoginPage>(new LoginBundle(LoginScreenType.FULL_LOGIN, LoginPageNavigationType.AL_USER),
                false, true);
        }

        /// <summary>
        /// Removes pages only when the stack holds more than one; any exception during removal is
        /// logged.
        /// </summary>
        public void ResetNavigationStack()
        {
            if (Application.Current.MainPage.Navigation != null)
            {
                try
                {
                    List<Page> pages = Application.Current.MainPage.Navigation.NavigationStack.ToList();
                    if (pages.Count > 1)
                        foreach (Page page in pages)
                            Application.Current.MainPage.Navigation.RemovePage(page);
                }
                catch (Exception e)
                {
                    Log.e(this, "Unable to reset navigation stack", e);
                }
            }
            else
            {
                Log.d(this, "Unable to reset navigation stack");
            }
        }

        public virtual Task TouchHold(Point p)
        {
            return Task.FromResult(false);
        }

        public virtual Task TouchMove(Point p)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Sleep only raises a flag; OnAppResume reads and clears it.
        /// </summary>
        public virtual void OnAppSleep()
        {
            _appAfterSleep = true;
        }

        /// <summary>
        /// The lock page opens only if enabled for this view, not already requested, following a
        /// sleep, enabled in settings and currently permitted by the app.
        /// </summary>
        public virtual async void OnAppResume()
        {
            if (IsLockPageAfterResumeEnabled && _isLockScreenRequested == false && _appAfterSleep && (bool)MOSetting.LockScreen && App.CanAskForLockPin)
            {
                await NavigationService.NavigateAsync<MOLockPage>(
                    new LockBundle(async () =>
                        {
                           // The unlock callback closes the modal lock page and then waits 250 ms
                           // before completing.
                           await NavigationService.PopModalAsync();
                           await Task.Delay(250);
                        },
                        (bool)MOSetting.LockScreenFinger,
                        (bool)MOSetting.LockScreenFace),
                    true);
            }

            // Cleared in every case so only the first resume after a sleep can show the lock page.
            _appAfterSleep = false;
        }

        internal void RefreshNavigationColors()
        {
            // Colours come from the theme's resource dictionary by key, so a theme switch takes
            // effect on the next call.
            BarColor = Common.GetResources<Color>("ColorStatusBar");
            BarTextColor = Common.GetResources<Color>("ColorThemePrimary");
            MainAccentBrush = Common.GetResources<Color>("ColorThemeBox");
        }

        internal void SetIsBack(bool isBack)
        {
            IsBack = isBack;
        }

        internal virtual async Task OnAvatarImagePressed()
        {
            await NavigationService.NavigateAsync<AvatarPage>();
        }

        /// <summary>
        /// Drawer toggles the master pane; any other type behaves like back, delegating to the
        /// current detail page when a root page exists and otherwise calling GoBack.
        /// </summary>
        internal virtual async Task OnNavBarButtonPressed()
        {
            Log.d(this, $"Nav icon pressed, type = {NavBarButtonType}",nameof(OnNavBarButtonPressed));
            switch (NavBarButtonType)
            {
                case NavBarMenuButtonType.Drawer:
                    IconNavCommand.Execute(null);
                    break;
                default:
                    if (App.RootPage is object)
                        (App.RootPage.Detail?.CurrentPage as BaseContentPage)?.CallBackButtonPressed();
                    else
                    {
                        await GoBack();
                    }
                    break;
            }
        }

        internal virtual Task OnNavBarSubButtonPressed()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Tracks two analytics views when GaViewName is set, then opens the facilities web page.
        /// </summary>
        internal virtual async Task OnFabItem1Pressed()
        {
            if (!string.IsNullOrEmpty(GaViewName))
            {
                _analyticsService.TrackView($"kontakt {GaViewName}");
                _analyticsService.TrackView($"kontakt wizyta {GaViewName}");
            }
            await NavigationService.NavigateAsync<WebViewPage>(new WebViewBundle(Str.FABVisitFacility.Value(), GlobalSettings.OurOrangeFacilities));
        }

        internal virtual async Task OnFabItem2Pressed()
        {
            if (!string.IsNullOrEmpty(GaViewName))
            {
                _analyticsService.TrackView($"kontakt {GaViewName}");
                _analyticsService.TrackView($"kontakt forum {GaViewName}");
            }
            string communityUrl = GlobalSettings.OurOrangeCommunity;
            string message = Str.FABSocialCommunityQuestion.Value();
            // Asks for confirmation before opening the community URL in an external browser; the
            // URL is captured before the dialog is shown.
            await DisplayAlertTwoButtons(message, Str.OK.Value(), Str.CANCEL.Value(), () =>
            {
                Device.OpenUri(new Uri(communityUrl));
            });
        }

        /// <summary>
        /// Tracks the chat analytics views when GaViewName is set and opens the chat page with the
        /// offer flag.
        /// </summary>
        internal virtual async Task OnFabItem3Pressed(bool isOffer = false)
        {
            if (!string.IsNullOrEmpty(GaViewName))
            {
                _analyticsService.TrackView($"kontakt {GaViewName}");
                _analyticsService.TrackView($"kontakt czat {GaViewName}");
            }

            await NavigationService.NavigateAsync<ChatPage>(new FabBundle(isOffer));
        }

        public virtual void Prepare(NavigationBundle bundle)
        {
            Log.d(this, "Prepare", nameof(Prepare));
        }

        /// <summary>
        /// Tracks the contact views when GaViewName is set and opens the contact page with the
        /// offer flag and code.
        /// </summary>
        internal virtual async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            if (!string.IsNullOrEmpty(GaViewName))
            {
                _analyticsService.TrackView($"kontakt {GaViewName}");
                _analyticsService.TrackView($"kontakt C2C {GaViewName}");
            }

            await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(isOffer,code));
        }

        /// <summary>
        /// Order matters: FAB, forward navigation and the menu icon are set synchronously, then the
        /// one-millisecond delay yields before the parameters are stored and the app engine is
        /// restored, which must happen before LoadPhoto reads the database-backed user.
        /// </summary>
        internal virtual async Task OnAppearing(object navigationInParams)
        {
            Log.d(this, "OnAppearing", nameof(OnAppearing));
            
            HasFAB = HasFabInternal;
            NavigationService.IsForwardNavigationBlocked = false;
            UpdateMenuButtonIcon();
            
            await Task.Delay(1);
            
            _navigationInParams = navigationInParams;

            if (_dataBase.IsInitialized == false)
            {
                await App.RestoreAppEngine();
            }

            LoadPhoto();
            App.ResetCounter();
            
            // Unsubscribe first so repeated appearances leave a single theme handler;
            // OnDisappearing removes it again.
            MessagingCenter.Unsubscribe<Xamarin.Forms.Application, ThemeChangedMessage>(this, "ThemeChangedMessage");
            MessagingCenter.Subscribe<Xamarin.Forms.Application, ThemeChangedMessage>(this, "ThemeChangedMessage", OnThemeChanged);
        }

        internal virtual void OnDisappearing()
        {
            Log.d(this, "OnDisappearing", nameof(OnDisappearing));
            _navigationInParams = null;
            MessagingCenter.Unsubscribe<Xamarin.Forms.Application, ThemeChangedMessage>(this, "ThemeChangedMessage");
        }

        internal async Task RemovePreviousPageFromNavigationStackAndGoBack()
        {
            // With a stack [A, B, C] this removes B, giving [A, C], and GoBack then pops C so the
            // user lands on A.
            RemovePreviousPageFromNavigationStack();
            await GoBack();
        }

        internal void RemovePreviousPageFromNavigationStack()
        {
            if (NavigationService.NavigationStack.Count > 1)
            {
                try
                {
                    // Removes the page just below the current one; failures are logged and leave
                    // the stack unchanged.
                    NavigationService.RemovePage(NavigationService.NavigationStack[NavigationService.NavigationStack.Count - 2]);
                }
                catch (Exception e)
                {
                    Log.e(this, "Unable to reset navigation stack", e);
                }
            }
        }

        internal virtual async Task GoBack()
        {
            DependencyService.Get<IKeyboard>()?.HideKeyboard();

            // With a stack [A, B], A is told it was restored, B is detached and App.CurrentPage
            // becomes A before the pop; on a single-page stack only the pop runs.
            if (NavigationService.NavigationStack.Count > 1)
            {
                (NavigationService.NavigationStack[NavigationService.NavigationStack.Count - 2] as BaseContentPage)?.OnViewRestoredFromStack();
                App.CurrentPage?.OnDetachedFromRoot();
                App.CurrentPage = NavigationService.NavigationStack[NavigationService.NavigationStack.Count - 2] as BaseContentPage;
            }

            await NavigationService.PopAsync();
        }

        internal async Task DisplayCustomPopUp(BaseContentView view)
        {
            // Wraps the view in a popup and queues it behind any popups already waiting.
            QuareLix.Controls.PopUpView customPopUp = new Controls.PopUpView(view);
            await PopUpHandler.Instance.AddViewPopUpToQueue(customPopUp, NavigationService);
            return;
        }

        /// <summary>
        /// The single button defaults to OK, the input field visibility is set before the popup is
        /// built, and the left button will run buttonAction.
        /// </summary>
        internal async Task DisplayAlert(string content, string title = null, string oneButton = null, string rightButton = null, Action buttonAction = null, bool hasInput = false, bool isHorizontal = false)
        {
            if (string.IsNullOrEmpty(oneButton))
                oneButton = Str.OK.Value();
            PopUpInputIsVisible = hasInput;

            MOPopUp customPopUp = new MOPopUp(title, content, oneButton, rightButton, this, isHorizontal, null);
            await PopUpHandler.Instance.AddPopUpToQueue(customPopUp, NavigationService);

            _firstButtonAction = buttonAction;
        }

        internal async Task DisplayAlertTwoButtons(string content, string firstButton, string secondButton, 
            Action firstAction = null, Action secondAction = null, string title = null, Action dismissAction = null, Action onDisappearingAction = null, bool isVertical = false)
        {
            if (string.IsNullOrEmpty(secondButton))
                secondButton = Str.CANCEL.Value();

            // isVertical is passed in the same constructor position that DisplayAlert uses for
            // isHorizontal.
            MOPopUp customPopUp = new MOPopUp(title, content, firstButton, secondButton, this, isVertical, null);

            if (dismissAction != null)
            {
                EventHandler dismissHandler = null;
                // The handler removes itself before running, so dismissAction runs at most once
                // per popup.
                dismissHandler = (s, e) =>
                {
                    customPopUp.OnDismissing -= dismissHandler;
                    dismissAction();
                };
                customPopUp.OnDismissing += dismissHandler;
            }

            if (onDisappearingAction != null)
            {
                EventHandler disappearingHandler = null;
                disappearingHandler = (s, e) =>
                    {
                        customPopUp.OnDisappearingAction -= disappearingHandler;
                        onDisappearingAction();
                    };
                customPopUp.OnDisappearingAction += disappearingHandler;
            }

            await PopUpHandler.Instance.AddPopUpToQueue(customPopUp, NavigationService);
            // The actions are stored crossed: the left button command runs secondAction and the
            // right button command runs firstAction.
            _firstButtonAction = secondAction;
            _secondButtonAction = firstAction;
        }

        internal async Task DisplayAlertThreeButtons(string content, string firstButton, string secondButton,
            Action firstAction = null, Action secondAction = null, Action thirdAction = null, string title = null, Action dismissAction = null, Action onDisappearingAction = null, string thirdButton = null)
        {
            if (string.IsNullOrEmpty(secondButton))
                secondButton = Str.CANCEL.Value();

            MOPopUp customPopUp = new MOPopUp(title, content, firstButton, secondButton, this, false, thirdButton);

            if (dismissAction != null)
            {
                EventHandler dismissHandler = null;
                dismissHandler = (s, e) =>
                {
                    customPopUp.OnDismissing -= dismissHandler;
                    dismissAction();
                };
                customPopUp.OnDismissing += dismissHandler;
            }

            if (onDisappearingAction != null)
            {
                EventHandler disappearingHandler = null;
                disappearingHandler = (s, e) =>
                {
                    customPopUp.OnDisappearingAction -= disappearingHandler;
                    onDisappearingAction();
                };
                customPopUp.OnDisappearingAction += disappearingHandler;
            }

            await PopUpHandler.Instance.AddPopUpToQueue(customPopUp, NavigationService);
            // Same crossed mapping as the two-button version, with the third button running
            // thirdAction.
            _firstButtonAction = secondAction;
            _secondButtonAction = firstAction;
            _thirdButtonAction = thirdAction;
        }

        public void HideAlert()
        {
            try
            {
                // Closes the top popup; an index error from an empty popup stack is logged.
                NavigationService.PopPopupAsync();
            }
            catch (IndexOutOfRangeException e)
            {
                Log.e(this,"Popup not exist",e);
            }
        }

        public void UpdateMenuButtonIcon()
        {
            var buttonType = RequestedButtonType();

            if (buttonType == NavBarMenuButtonType.Back)
            {
                // A requested Back button is shown only when there is a page to go back to: a
                // single-page stack with no modals gives None, which hides the icon.
                NavBarButtonType = NavigationService.NavigationStack.Count > 1 || NavigationService.ModalStack.Any() ? NavBarMenuButtonType.Back : NavBarMenuButtonType.None;
                OnPropertyChanged(nameof(HasMenuIcon));
            }
            else
            {
                NavBarButtonType = buttonType;
                OnPropertyChanged(nameof(HasMenuIcon));
            }
        }

        /// <summary>
        /// Subclasses override to ask for Drawer, Cancel or None instead of Back.
        /// </summary>
        protected virtual NavBarMenuButtonType RequestedButtonType()
        {
            return NavBarMenuButtonType.Back;
        }

        protected virtual void OnThemeChanged(Xamarin.Forms.Application sender, ThemeChangedMessage message)
        {
            LoadPhoto();
        }

        protected async void LoadPhoto()
        {
            // The avatar is loaded only while its button is visible and the active user has a
            // second API id; only this path sets IsAllLoaded.
            if (NavAvatarButtonIsVisible)
            {
                if (_userManager?.ActiveUser?.mProductSecondApiId != null)
                {
                    if (await AvatarFileExist())
                    {
                        Stream file;
                        // The saved avatar lives in local storage under a file named by the active
                        // user's second API id, and the opened stream is handed to the image
                        // source.
                        file = await (await GetSavedAvatarFile()).OpenAsync(PCLStorage.FileAccess.Read);
                        UserImage = ImageSource.FromStream(() => file);
                    }
                    else if (!string.IsNullOrEmpty(LastUsedProduct?.mLabel))
                    {
                        // Without a saved file, a generated picture is requested using the last
                        // product's label, or null when no label exists.
                        UserImage = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(LastUsedProduct.mLabel, true);
                    }
                    else
                    {
                        UserImage = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(null, true);
                    }

                    IsAllLoaded = true;
                }
            }
        }

        protected void HideAccountCodeQuestion()
        {
            // Clears the account-code inputs, the tile and the pending question flag together.
            MsisdnAccountCode = string.Empty;
            MessageAccountCode = string.Empty;
            AccountCodeTileVisibility = false;
            _pendingCodeAccountQuestion = false;
        }

        protected async void AutoLogOutUser()
        {
            User activeUser = _userManager.ActiveUser;
            if (activeUser != null)
            {
                // Magnum accounts: the first product with a magnum id is taken, and every resolved
                // stored user owning a product with that same id is removed, which includes the
                // active user.
                if (activeUser.mIsMagnum)
                {
                    UserProduct currentUserProduct = activeUser.mProductsList.FirstOrDefault(u => !string.IsNullOrEmpty(u.mMagnumId));
                    if (currentUserProduct != null) // Always should be not null!
                    {
                        var users = await _userManager.GetAllUsers();
                        foreach (User user in users)
                        {
                            if (user.mIsResolved == false)
                                continue;
                            UserProduct sameMagnumIdUser = user.mProductsList.FirstOrDefault(up => !string.IsNullOrEmpty(up.mMagnumId) && up.mMagnumId == currentUserProduct.mMagnumId);
                            if (sameMagnumIdUser != null)
                            {
                                await _userManager.RemoveUser(user.mId);
                            }
                        }
                    }
                }
                else
                {
                    await _userManager.RemoveUser(activeUser.mId);
                }
                
                // Both branches end on the login-type screen in invalid-token mode.
                App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.INVALID_TOKENS));
            }
            else
            {
                App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.INVALID_TOKENS));
            }
        }

        protected async void AutoLogOutAllUsers()
        {
            await _userManager.RemoveAllUsers();
            // After removing every user the login-type screen opens in start mode.
            App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
        }

        protected Task ShowAccountCodeQuestion(bool showAccountCodeQuestion, string msisdn, string message)
        {
            // Null arguments keep the previously stored MSISDN and message.
            if (msisdn != null)
            {
                MsisdnAccountCode = msisdn;
            }
            if (message != null)
            {
                MessageAccountCode = message;
            }
            // Showing now opens the account-code page and clears any pending question; otherwise
            // the question and its message are recorded as pending for later.
            if (showAccountCodeQuestion)
            {
                AccountCodeTileVisibility = true;
                _pendingCodeAccountQuestion = false;
                _pendingCodeAccountMessage = string.Empty;
                GoToAccountCodePage();
            }
            else
            {
                _pendingCodeAccountQuestion = true;
                _pendingCodeAccountMessage = message;
            }

            return Task.FromResult(0);
        }

        protected bool HandleImportantErrors(ApiBaseObject apiObject, bool showAccountCodeQuestion = false, bool fixCodeAccount = false)
        {
            // Checks run in priority order: invalid token logs out, blackout redirects,
            // account-code errors, login-required errors, then configured success codes; the first
            // match returns true.
            if (apiObject?.ApiDataError?.ErrorCode == ApiError.InvalidToken)
            {
                _pendingCodeAccountQuestion = false;
                AutoLogOutUser();
                return true;
            }

            if (apiObject?.ApiDataError?.ErrorCode == ApiError.BlackOutCode)
            {
                _pendingCodeAccountQuestion = false;
                GoToBlackoutPage(apiObject.ApiDataError.ErrorDescription);
                return true;
            }
            
            // Account-code errors are handled only for mobile users.
            if ((_userManager.ActiveUser?.mUserType == UserType.MOBILE) && (
                apiObject?.ApiDataError?.ErrorCode == ApiError.AccountCodeRequired ||
                apiObject?.ApiDataError?.ErrorCode == ApiError.AccountCodeAccessFailed ||
                apiObject?.ApiDataError?.ErrorCode == ApiError.AccountCodeAttemptExceeded))
            {
                _errorVisibilityOwner = apiObject.GetApiType();
                string content = string.Empty;
                // A required code or a failed attempt on an unblocked object asks for the code
                // again; the error text is empty unless the previous attempt failed.
                if (apiObject.ApiDataError.ErrorCode != ApiError.AccountCodeAttemptExceeded && apiObject.IsBlocked() == false)
                {
                    string error = string.Empty;
                    if (apiObject.ApiDataError.ErrorCode == ApiError.AccountCodeAccessFailed)
                    {
                        _analyticsService.TrackAction("Click", "Wymagana autoryzacja", "wymagana autoryzacja niepowiodła się");
                        error = Str.LoadErrorAccountCodeWrongPass.Value();
                    }

                    // The MSISDN comes from the last used product: its magnum related service id
                    // for a fix account code, otherwise its second API id.
                    if (fixCodeAccount)
                    {
                        ShowAccountCodeQuestion(showAccountCodeQuestion, LastUsedProduct.mMagnumRelatedServiceId,
                                                        error);
                    }
                    else
                    {
                        ShowAccountCodeQuestion(showAccountCodeQuestion, LastUsedProduct.mSecondApiId,
                                                        error);
                    }
                    content = Str.LoadErrorAccountCodeContent.Value();
                }
                else
                {
                    _analyticsService.TrackAction("Click", "Wymagana autoryzacja", "wymagana autoryzacja niepowiodła się");
                    
                    // Exceeded attempts or a blocked object show the blocked info, falling back to
                    // the default blocked text when it is empty.
                    if(apiObject.IsBlocked())
                    {
                        content = apiObject.GetBlockedInfo();
                    }

                    if (string.IsNullOrEmpty(content))
                        content = Str.LoadErrorAccountCodeContentBlocked.Value();
                }

                ErrorData = new TileErrorData(Str.LoadErrorAccountCodeTitle.Value(), content);
                ErrorVisibility = true;
                return true;
            }

            // Mobile users who must log in or have mobile services disabled get the auto-login
            // tile instead of the error tile.
            if ((_userManager.ActiveUser?.mUserType == UserType.MOBILE) && (
                apiObject?.ApiDataError?.ErrorCode == ApiError.NeedLogin ||
                apiObject?.ApiDataError?.ErrorCode == ApiError.MobileMobileServicesDisabled))
            {
                Log.d(this, "show AutoLogAccoutTile - user has to login/create accout to show this content.");
                AutoLogAccountTileVisibility = true;
                return true;
            }

            if (apiObject?.ApiDataConfiguration != null)
            {
                // A configured success code clears the error only when this API type owns it; a
                // success from another type still returns true but leaves the tile as it is.
                if (apiObject?.ApiDataError != null && apiObject.ApiDataConfiguration.CorrectErrorsCodes.Contains(apiObject.ApiDataError.ErrorCode ))
                {
                    if (_errorVisibilityOwner != apiObject.GetApiType())
                    {
                        return true;
                    }
                    _errorVisibilityOwner = ApiDataTypes.UKNOWN;
                    ErrorVisibility = false;
                    ErrorData = new TileErrorData(string.Empty, string.Empty);
                    return true;
                }
            }

            return false;
        }

        private async Task<IFile> GetSavedAvatarFile()
        {
            // Looks up the file named by the active user's second API id in local storage.
            return await FileSystem.Current.LocalStorage.GetFileAsync(_userManager.ActiveUser.mProductSecondApiId);
        }

        private async Task<bool> AvatarFileExist()
        {
            // Short-circuits before touching the file system when there is no user or id.
            return _userManager?.ActiveUser != null && !string.IsNullOrEmpty(_userManager.ActiveUser.mProductSecondApiId) && await FileSystem.Current.LocalStorage.CheckExistsAsync(_userManager.ActiveUser.mProductSecondApiId) == ExistenceCheckResult.FileExists;
        }

        /// <summary>
        /// Empty hook called whenever ProgressVisibility or LoginProgressVisibility changes.
        /// </summary>
        protected virtual void OnProgressChanged()
        {
        }

        protected async Task GoToNotificationUrl(string url)
        {
            // Asks the user to confirm with the URL inserted into the message; only a positive
            // answer opens it.
            var answer = await Application.Current.MainPage.DisplayAlert(string.Empty, String.Format(Str.INFO_NOTIFICATION_URL_MESSAGE.Value(), url), Str.OK.Value(), Str.CANCEL.Value());

            if (answer == true)
            {
                try
                {
                    Device.OpenUri(new Uri(url));
                }

                catch (Exception e)
                {
                    // Invalid URLs or launch failures are logged and not rethrown.
                    Log.e(null, "Error while launching uri", e, "NotificationGoToUrlMessageBox");
                }
            }
        }

        private async void OnAccountCodeAuthorizedMessage(object sender, AccountCodeAuthorizedMessage message)
        {
            // Hides the error, removes both account-code subscriptions so the flow fires once,
            // then reloads data with the received code.
            IsFromAccountCodeTile = true;
            HideError();
            MessagingCenter.Unsubscribe<object, AccountCodeAuthorizedMessage>(this, "AccountCodeAuthorizedMessage");
            MessagingCenter.Unsubscribe<object, AccountCodeCancelledMessage>(this, "AccountCodeCancelledMessage");
            await SetAccountCode(message.Code);
        }

        private async void OnAccountCodeCancelledMessage(object sender, AccountCodeCancelledMessage message)
        {
            // Removes both subscriptions and lets the subclass react through
            // OnAccountCodePageCancelled.
            IsFromAccountCodeTile = true;
            MessagingCenter.Unsubscribe<object, AccountCodeAuthorizedMessage>(this, "AccountCodeAuthorizedMessage");
            MessagingCenter.Unsubscribe<object, AccountCodeCancelledMessage>(this, "AccountCodeCancelledMessage");
            await OnAccountCodePageCancelled();
        }
    }
}
