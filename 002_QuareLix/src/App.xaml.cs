/*
 * Sets up the app and runs its screens, navigation, theme and session timeout. The constructor
 * registers item templates, applies the stored theme and locale, sets up Ioc and opens the splash
 * screen. ShowScreen puts a plain navigation page at the root, while ShowMainScreen builds or
 * reuses a master-detail shell with a menu. A shared last-activity time is guarded by one lock and
 * read in two places: a repeating timer that logs off temporary users, and OnResume, which sends
 * the user back through the splash screen after a long absence. RestoreAppEngine must run before
 * the session timer exists, because it is what starts that timer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.DataModel;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.Protocols;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Messages;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Themes;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using QuareLix.Controls;
using Application = Xamarin.Forms.Application;

namespace QuareLix
{
    public partial class App : Application
    {
        /// <summary>
        /// Filled on the first read of InstalationManager and reused after that.
        /// </summary>
        private static IInslatationManager _instalationManager;
        /// <summary>
        /// True only after ShowMainScreen has built the master-detail shell; ShowScreen clears it,
        /// so the next ShowMainScreen builds a fresh shell.
        /// </summary>
        private static bool _isMainScreen;
        /// <summary>
        /// When set, the next SetStatusStyle call skips its color and then resets this flag from
        /// its own argument.
        /// </summary>
        private static bool _lockNextEffect = false;
        /// <summary>
        /// Time of the last recorded user activity; read and written only under
        /// _lockObjectForSession, except for the read in OnResume.
        /// </summary>
        private static DateTime _lastActivity;
        /// <summary>
        /// Period of the repeating inactivity check started by StartNonRemeberUserSession.
        /// </summary>
        private static TimeSpan _periodSlotSessionCheck = TimeSpan.FromSeconds(60);
        private static object _lockObjectForSession = new object();

        public App()
        {
            // Must run first: the XAML resources it loads are read below, for example
            // "GridTotalPaymentTemplate".
            InitializeComponent();
            // Item templates built in code (App.cs and its pieces) join the XAML ones.
            var labelValueTemplate = new DataTemplate(new LabelValueTemplate { root = this }.LoadDataTemplate);
            // One template instance is stored under two keys, so both keys render items the same
            // way.
            Resources.Add("AccentElementsTileWhiteWithSpace", labelValueTemplate);
            Resources.Add("CaseDetailsTile", labelValueTemplate);
            Resources.Add("MemberCommitmentTemplate", MemberCommitmentTemplate);
            // Starts with an empty parentValues array, so the loader begins with no values from a
            // parent.
            Resources.Add("WhiteTileItemsTemplateNoHeader", new DataTemplate(new GroupTemplateLoader { root = this, parentValues = new object[0] }.LoadDataTemplate));
            Resources.Add("TileInvoiceItemsDetailLinesTemplate", new DataTemplate(new ListItemTemplate { root = this, parentValues = new object[0] }.LoadDataTemplate));
            Resources.Add("TileInvoiceItemsDetailLinesTemplatePhoto", CreateSubscriptionTemplate());
            Resources.Add("InvoiceEntryItemTemplate", new DataTemplate(new DueDateTemplateLoader().LoadDataTemplate));
            // Aliases a template that InitializeComponent must already have defined in Resources.
            Resources.Add("InvoiceMagnumItemTemplate", Resources["GridTotalPaymentTemplate"]);
            Resources.Add("CaseTileFix", new DataTemplate(new CaseCellTemplate().LoadDataTemplate));
            Resources.Add("SuggestionsDropdownItemTemplate", CreatePickerTemplate());
            // On Android the window resizes when the soft keyboard opens, instead of panning the
            // content.
            Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
            // Starts App Center analytics and crash reporting for both platforms.
            AppCenter.Start("ios={ios-app-secret};android={android-app-secret}",
                   typeof(Analytics), typeof(Crashes));
            // CurrentTheme and the theme dictionary are set before any page is created.
            ChangeTheme(StylesChanger.GetCurrentTheme());
            Ioc.Setup(new DefaultIocConfiguration());
            CanAskForLockPin = true;

            // The locale is applied only when a non-blank value is stored; otherwise the device
            // locale stays in effect.
            string locale = MOSetting.Locale;
            if (!string.IsNullOrWhiteSpace(locale))
            {
                DependencyService.Resolve<ILocalize>().SetLocale(locale);
            }

            // The splash page is the first root, on a plain navigation page rather than the shell.
            ShowScreen<SplashPage>();
        }


        #region AnalyticsDataSender


        public static void SendCrashToDataCollectors(Exception ex)
        {
            // Resolves the analytics service through Ioc, so this works only after Ioc.Setup in
            // the constructor.
            Ioc.Resolve<IAnalyticsService>().TrackException(ex);
        }

        public static async Task SaveCrashLog(Exception exception)
        {
            // Outside developer mode nothing is written, and the task completes at once.
            if (!GlobalSettings.DeveloperMode)
            {
                return;
            }

            // The log is saved first and then the stack trace; each call is awaited before the
            // next starts.
            await DependencyService.Get<ICrashLogManager>().SaveCrashLog(exception);
            await DependencyService.Get<ICrashLogManager>().SaveStackTrace(exception.StackTrace);
        }

        #endregion

        #region Session check

        public static void ResetCounter()
        {
            // Takes the lock the session timer uses, so a reset cannot interleave with an expiry
            // check.
            lock (_lockObjectForSession)
            {
                _lastActivity = DateTime.Now;
            }
        }

        public static async Task RestoreAppEngine()
        {
            // The database is initialised before the user is loaded, version upgrades run (they
            // receive the database) and the session timer starts.
            await Ioc.Resolve<IDataBase>().Init();

            await LoadUser();
            HandleVersionUpdates();
            StartNonRemeberUserSession();

        }
        #endregion

        #region Handling Frontend behavior
        public static void SetNavigationStyle(Page page)
        {
            // Pages that are not IBasePage leave the bar colors as they were.
            if (page is IBasePage)
            {
                IBasePage content = (IBasePage)page;
                NavigationPage.BarBackgroundColor = content.BarBackgroundColor;
                NavigationPage.BarTextColor = content.BarTextColor;
                NavigationPage.BackgroundColor = content.BackgroundColor;
            }
        }

        public static void SetStatusStyle(Element element, Color color, bool lockNextChange = false)
        {
            // Example: calling with (a, red, true) applies red and sets the lock; (b, blue) then
            // skips blue and clears it; a third call applies again.
            if (!_lockNextEffect)
            {
                StatusBarEffect.SetBackgroundColor(color);
                element.Effects.Add(new StatusBarEffect());
            }
            _lockNextEffect = lockNextChange;
        }
        #endregion

        #region ViewNavigation
        public static void ShowScreen<T>(NavigationBundle bundle = null) where T : BaseContentPage
        {
            // T needs a public parameterless constructor; Prepare receives the bundle before the
            // page is shown.
            T screen = Activator.CreateInstance<T>();
            screen.Prepare(bundle);
            ShowScreen(screen);
        }

        private static void ShowScreen(BaseContentPage page)
        {
            // The whole root is replaced. Pending pop-ups are dropped, and the shell reference is
            // cleared so ShowMainScreen will rebuild it.
            PopUpHandler.ClearPopUpQueue();
            _isMainScreen = false;

            RootPage = null;

            #region MainPage
            CurrentPage = page;
            NavigationPage = new MONavigationPage(page);
            NavigationService = new NavigationService(NavigationPage.Navigation);

            App.Current.MainPage = NavigationPage;
            #endregion
        }

        public static AppTheme CurrentTheme { get; private set; }

        public static event ThemeChangedEventHandler OnCurrentThemeChangedEvent;

        public delegate void ThemeChangedEventHandler();

        /// <summary>
        /// Joins OnCurrentThemeChangedEvent holding the target only weakly, so a closed page's view
        /// can be collected; the handler then removes itself on the next theme change.
        /// onThemeChanged gets the target, so it must not capture it.
        /// </summary>
        public static void OnCurrentThemeChangedWeakly<T>(T target, Action<T> onThemeChanged) where T : class
        {
            var weakTarget = new WeakReference<T>(target);
            ThemeChangedEventHandler handler = null;
            // The lambda refers to its own variable, which lets it unsubscribe itself once the
            // target has been collected.
            handler = () => { if (weakTarget.TryGetTarget(out var t)) onThemeChanged(t); else OnCurrentThemeChangedEvent -= handler; };
            OnCurrentThemeChangedEvent += handler;
        }

        public static void ChangeTheme(AppTheme theme)
        {
            CurrentTheme = theme;
            // A new theme dictionary is added to the merged dictionaries on every call.
            App.Current.Resources.MergedDictionaries.Add(ResolveThemeImplementation(theme));
            // Code-level subscribers run first, then MessagingCenter listeners get
            // ThemeChangedMessage.
            OnCurrentThemeChangedEvent?.Invoke();
            MessagingCenter.Send(Current, "ThemeChangedMessage", new ThemeChangedMessage());
            Log.d(Current, $"Theme changed to {theme}");
        }

        public static void ShowInitialScreen(bool newNav = false)
        {
            ShowMainScreen<DashboardPage>(null, newNav);
        }

        public static bool IsMainScreen { get; set; }

        public static bool CanAskForLockPin { get; set; }

        public static MOMasterDetailPage RootPage { get; set; }

        public static QuareLix.DataModel.Protocols.MOProtocol Protocol { get; set; }

        public static INavigationService NavigationService { get; private set; }

        public static int? ToastNotificationParams { get; set; }

        public static int? ToastTokenTimestampNotificationParams { get; set; }

        public static BaseContentPage CurrentPage { get; set; }

        public static NavigationPage NavigationPage { get; set; }

        /// <summary>
        /// Resolved through DependencyService on the first access and cached in the static field.
        /// </summary>
        public static QuareLix.Utils.Interfaces.IInslatationManager InstalationManager => _instalationManager ?? (_instalationManager = DependencyService.Get<IInslatationManager>()) ;
        


        #region ViewNavigationHelper

        public static void ShowMainScreen<T>(NavigationBundle bundle = null, bool newNav = false) where T : BaseContentPage
        {
            T screen = Activator.CreateInstance<T>();
            screen.Prepare(bundle);
            ShowMainScreen(screen, newNav);
        }

        public static void ShowMainScreen(BaseContentPage page, bool newNav = false)
        {
            PopUpHandler.ClearPopUpQueue();

            // The shell is rebuilt when it is not yet showing or when newNav forces it; the
            // non-short-circuit | evaluates both operands.
            if (!_isMainScreen |  newNav)
            {
                // Pages on the old detail stack are told they are leaving the root before the new
                // shell replaces them, so each one gets OnDetachedFromRoot.
                DetachAllPages(RootPage?.Detail?.Navigation?.NavigationStack);
                _isMainScreen = true;

                RootPage = new MOMasterDetailPage
                {
                    Master = new MenuPage()
                };

                // Start off page
                CurrentPage = page;
                NavigationPage = new MONavigationPage(page);
                RootPage.Detail = NavigationPage;
                NavigationService = new NavigationService(NavigationPage.Navigation);

                // Root page
                App.Current.MainPage = RootPage;

                // Highlights the menu entry that matches the start page.
                RootPage.Master.TrySelecting(CurrentPage);
            }
            else
            {
                // If a page of the same type is already current, nothing changes: the new
                // instance, already prepared, is discarded and the existing stack is kept.
                if (CurrentPage.GetType() != page.GetType())
                {
                    DetachAllPages(RootPage?.Detail?.Navigation?.NavigationStack);

                    CurrentPage = page;
                    NavigationPage = new MONavigationPage(page);
                    NavigationService = new NavigationService(NavigationPage.Navigation);
                    // The existing shell and menu are kept; only the detail navigation stack and
                    // NavigationService are replaced.
                    RootPage.ChangeDetailView(NavigationPage);
                    RootPage.Master.TrySelecting(page);
                }
            }
        }
       
        #endregion

        public static BaseContentPage GetContentPage()
        {
            // Returns null when there is no shell or when the top detail page is not a
            // BaseContentPage.
            return RootPage?.Detail?.CurrentPage as BaseContentPage;
        }

        public static void SendParamToView()
        {
            // With an active user or a pending token-timestamp value, the app restarts through
            // SplashPage and the pending values stay set.
            if (Ioc.Resolve<IUserManager>().ActiveUser != null || ToastTokenTimestampNotificationParams != null)
            {
                ShowScreen<SplashPage>();
                return;
            }

            Log.d(null, "no active user, unable to navigate to main screen");
            // With no user to navigate for, the pending notification values and Protocol are
            // dropped.
            ToastNotificationParams = null;
            Protocol = null;
        }
        #endregion



        #region Lifecycle
        protected override void OnSleep()
        {
            BaseContentPage baseContentPage = null;
            // Finds the top page of the current NavigationPage, which gets OnAppSleep.
            baseContentPage = GetBaseContentPage(baseContentPage);

            baseContentPage?.OnAppSleep();

            //Clear password if Login and Regsiter Screen are on top
            if (MainPage is MONavigationPage)
            {
                if ((MainPage as MONavigationPage).CurrentPage is MOLoginPage)
                {
                    var vm = ((MainPage as MONavigationPage).CurrentPage as MOLoginPage).BindingContext as MOLoginPageViewModel;
                    vm.ClearAllPasswords?.Invoke();
                }

                else if ((MainPage as MONavigationPage).CurrentPage is MORegistrationPage)
                {
                    var page = (MainPage as MONavigationPage).CurrentPage as MORegistrationPage;
                    page.RemovePasswords();
                }

                else if ((MainPage as MONavigationPage).CurrentPage is RemindPasswordPage)
                {
                    var vm = ((MainPage as MONavigationPage).CurrentPage as RemindPasswordPage).BindingContext as RemindPasswordPageViewModel;
                    vm.FourthStepPasswordText = string.Empty;
                    vm.FourthStepRepeatedPasswordText = string.Empty;
                }
            }

            base.OnSleep();
        }

        protected override void OnResume()
        {
            // Pending values set while the app was in the background are handled before the
            // current page gets OnAppResume.
            if (Protocol != null || ToastNotificationParams != null || ToastTokenTimestampNotificationParams != null)
            {
                SendParamToView();
            }

            BaseContentPage baseContentPage = null;
            baseContentPage = GetBaseContentPage(baseContentPage);

            baseContentPage?.OnAppResume();

            if (GlobalSettings.RefreshThemeOnAppResume)
            {
                ChangeTheme(StylesChanger.GetCurrentTheme());
            }

            // Example: if TimeBetweenAppRestarts is 10 minutes and the last ResetCounter was 15
            // minutes ago, the lock PIN may be requested again and the app restarts at the splash
            // page.
            if ((DateTime.Now - _lastActivity) > GlobalSettings.TimeBetweenAppRestarts)
            {
                CanAskForLockPin = true;
                ShowScreen<SplashPage>();
            }
        }

        private static void HandleVersionUpdates()
        {
            IPlatformUtils platformUtils = DependencyService.Get<IPlatformUtils>();
            int oldVersion = MOSetting.AppVersion;
            int newVersion = platformUtils.GetVersionNumber();
            Log.d(null, $"Previous version: {oldVersion}; Current version: {newVersion}");

            // Upgrade handling gets the previous version number so it can work out which steps
            // apply; it runs only when the version went up.
            if (oldVersion < newVersion)
            {
                IDataBase database = Ioc.Resolve<IDataBase>();
                IUserManager userManager = Ioc.Resolve<IUserManager>();
                platformUtils.HandleVersionUpdate(database, userManager, oldVersion);
            }
            // Always saved, so each version increase triggers the upgrade only once; a lower
            // version is simply stored.
            MOSetting.AppVersion.Save(newVersion);
        }

        private BaseContentPage GetBaseContentPage(BaseContentPage baseContentPage)
        {
            // Relies on NavigationPage being set, which happens in the constructor through
            // ShowScreen.
            if (NavigationPage.CurrentPage is BaseContentPage)
            {
                baseContentPage = (BaseContentPage)NavigationPage.CurrentPage;
            }
            return baseContentPage;
        }

        private static void StartNonRemeberUserSession()
        {
            lock (_lockObjectForSession)
            {
                // Every call adds another timer with a 60-second period; _lastActivity is reset,
                // so a new session starts counting from now.
                Device.StartTimer(_periodSlotSessionCheck, NonRemeberUserSessionCheck);
                _lastActivity = DateTime.Now;
            }
        }

        private static bool NonRemeberUserSessionCheck()
        {
            lock (_lockObjectForSession)
            {
                // Example: with NonRememberUserSessionTime of 5, the first tick after more than 5
                // minutes without ResetCounter ends the session, up to 60 seconds late.
                if (DateTime.Now - _lastActivity > TimeSpan.FromMinutes(GlobalSettings.NonRememberUserSessionTime))
                {
                    var userManager = Ioc.Resolve<IUserManager>();
                    // Only a temporary active user is logged off; other users are left signed in.
                    if (userManager != null && userManager.ActiveUser != null && userManager.ActiveUser.mTemporrary)
                    {
                        Log.d(Application.Current, "Session expired, user temporray will...");
                        // The auto-logoff flag is saved before the login-type screen opens in
                        // AUTO_LOGOFF mode.
                        MOSetting.AutoLogoff.Save(true);
                        ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.AUTO_LOGOFF));
                    }
                }
            }
            // Returning true keeps the Device timer repeating after every tick.
            return true;
        }

        private static async Task LoadUser()
        {
            var userManager = Ioc.Resolve<IUserManager>();
            // Both removals are awaited before the active user is read.
            await userManager.RemoveTemporraryAccount();
            await userManager.RemoveAccountWithDifferentSimId();
            User defaultUser = await userManager.GetActiveUser();
            if (defaultUser != null)
            {
                Log.d(null, $"User loaded: {defaultUser}");
            }
            else
            {
                Log.d(null, $"No user loaded");
            }
        }

        private static void DetachAllPages(IEnumerable<Page> stack)
        {
            if (stack == null)
                return;

            // Pages that are not BaseContentPage are skipped without any call.
            foreach (var p in stack)
            {
                (p as BaseContentPage)?.OnDetachedFromRoot();
            }
        }

        /// <summary>
        /// Any theme other than Dark falls back to the light dictionary.
        /// </summary>
        private static ResourceDictionary ResolveThemeImplementation(AppTheme theme)
        {
            switch (theme)
            {
                case AppTheme.Dark:
                    return new ThemedDark();
                default:
                    return new ThemedLight();
            }
        }

        #endregion
    }
}
