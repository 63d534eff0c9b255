// What every test shares, set up once as the start does: stubs/Server on a free port with a temp
// copy of its data file, the app's home folder in a temp folder, the app pointed at the server
// (QUARELIX_SERVER, read once by GlobalSettings, and the LOCAL scenarios), and a main thread (an
// English-language phone) on which the app starts as Android starts it and the Android stand-in's
// looper runs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using QuareLix.DataModel.UserLayer;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using QuareLix.Server;
using QuareLix.Utils;
using QuareLix.View;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuareLix.Tests
{
    internal static class Host
    {
        public static LocalServer Server;
        public static string Home;
        private static Task _started;

        [ModuleInitializer]
        internal static void Init()
        {
            Home = Directory.CreateTempSubdirectory("quarelix-tests-").FullName;
            var data = Path.Combine(Home, "accounts.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "accounts.json"), data);
            Server = LocalServer.Start(0, data);
            Server.Log = null;
            Environment.SetEnvironmentVariable("QUARELIX_HOME", Home);
            Environment.SetEnvironmentVariable("QUARELIX_SERVER", Server.BaseUrl);
            GlobalSettings.ApiConfiguration = ApiServerScenario.LOCAL_SERVER;
            GlobalSettings.APGConfiguration = ApgServerScenario.API_LOCAL;
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                Server.Dispose();
                try { Directory.Delete(Home, true); } catch (IOException) { }
            };
            new Thread(() =>
            {
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
                while (true) Android.App.MainThread.RunPending(TimeSpan.FromSeconds(1));
            }) { IsBackground = true, Name = "main" }.Start();
        }

        /// <summary>The app, started once (see Start) for tests that only need its services.</summary>
        public static Task Started => _started ?? (_started = Start());

        /// <summary>
        /// Starts the app as Android does (a new MainActivity: OnCreate, OnResume) and waits until
        /// the splash has sent it on (and a dashboard has loaded); returns that page.
        /// </summary>
        public static async Task<Page> Start()
        {
            await Loaded(await Current());   // a restart waits for the dashboard left loading
            await OnMain(() =>
            {
                var activity = new QuareLix.Droid.MainActivity();
                foreach (var (name, args) in new[] { ("OnCreate", new object[] { null }), ("OnResume", new object[0]) })
                    typeof(QuareLix.Droid.MainActivity).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(activity, args);
                return Task.FromResult(0);
            });
            var page = await Until<Page>(p => !(p is SplashPage));
            await Loaded(page);
            return page;
        }

        /// <summary>
        /// A dashboard is used once it has loaded, as a user waits for it (at most 20 s: its spinner
        /// can stay on after all replies are in), or once a page covers it (the first run's tutorial).
        /// </summary>
        private static async Task Loaded(Page page)
        {
            if (page is QuareLix.View.CommonPages.DashboardPage)
                try { await Until(() => page.BindingContext is QuareLix.ViewModel.CommonModel.DashboardViewModel vm && vm.IsAllLoaded && !vm.IsLoadingData || App.NavigationPage?.CurrentPage != page, 20); }
                catch (TimeoutException) { }
        }

        /// <summary>The page on top of the app's current navigation stack.</summary>
        public static Task<Page> Current() => OnMain(() => Task.FromResult(App.NavigationPage?.CurrentPage));

        /// <summary>Waits until the app shows a page of type T (that meets the condition).</summary>
        public static async Task<T> Until<T>(Func<T, bool> condition = null, int seconds = 60) where T : Page
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                var page = await Current();
                if (page is T found && (condition == null || await OnMain(() => Task.FromResult(condition(found))))) return found;
                if (DateTime.UtcNow > end) throw new TimeoutException($"expected {typeof(T).Name}, the app shows {page?.GetType().Name ?? "nothing"}");
                await Task.Delay(50);
            }
        }

        /// <summary>Waits until the condition, read on the main thread, holds.</summary>
        public static async Task Until(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!await OnMain(() => Task.FromResult(condition())))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("the app did not get there: " + await OnMain(() => Task.FromResult(State())));
                await Task.Delay(50);
            }
        }

        /// <summary>The text of the popup the app shows on top, once it shows one.</summary>
        public static async Task<string> Popup(int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (true)
            {
                var text = await OnMain(() => Task.FromResult(
                    (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() as MOPopUp)?.FindByName<Label>("PopUpBodyLabel").Text));
                if (text != null) return text;
                if (DateTime.UtcNow > end) throw new TimeoutException("expected a popup");
                await Task.Delay(50);
            }
        }

        /// <summary>Taps the top popup's button with that text (with none: its first button), as the user does.</summary>
        public static Task Answer(string button = null) => OnMain(() =>
        {
            var popup = (MOPopUp)Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last();
            new[] { "FirstButton", "SecondButton" }.Select(name => popup.FindByName<QuareLix.Controls.MOButton>(name))
                .First(b => button == null || b.Text == button).Command.Execute(null);
        });

        /// <summary>Taps a button of the page's view model (its command) on the main thread.</summary>
        public static Task Tap(ICommand command, object parameter = null) => OnMain(() => command.Execute(parameter));

        /// <summary>Sets the app's stored state before a start: first run or not, no stored accounts, no popup left open, the pages' tutorials seen.</summary>
        public static async Task Reset(bool firstRun = false)
        {
            await Started;
            while (await OnMain(async () =>
            {
                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0) await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
                else PopUpHandler.MOPopUpsQueue.Clear();
                return Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count + PopUpHandler.MOPopUpsQueue.Count > 0;
            })) await Task.Delay(50);
            await OnMain(async () =>
            {
                var users = Ioc.Resolve<IUserManager>();
                foreach (var user in await users.GetAllUsers()) await users.RemoveUser(user);
                users.ActiveUser = null;
                return 0;
            });
            MOSetting.FirstRunApp.Save(firstRun);
            MOSetting.FirstLockPage.Save(false);
            // The pages' own first-run tutorials are taken as seen.
            foreach (var seen in new[] { MOSetting.FirstRunDashboard, MOSetting.FirstRunDashboardEdit, MOSetting.FirstRunRecharge, MOSetting.FirstRunPiggyBank, MOSetting.FirstRunInvoices, MOSetting.FirstRunAvatar, MOSetting.FirstRunOcrScanner })
                seen.Save(false);
            MOSetting.ShowConsentAdvertisingId.Save(false);
            MOSetting.Locale.Save(firstRun ? "" : "pl");
        }

        /// <summary>A stored, logged-in account, as the login pages leave it (UserAuthentication, then UserManager).</summary>
        public static Task<User> LogIn(string login, string password, bool remember = true) => OnMain(async () =>
        {
            var users = Ioc.Resolve<IUserManager>();
            var user = await users.ResolveAndSaveNewUser(await UserAuthentication.GetUserApiCredential(login, password), !remember, LoginType.LOGIN_PASSWORD);
            await users.SaveUser(user);
            return user;
        });

        /// <summary>Runs app code on the main thread, as the UI would, and waits for its result.</summary>
        public static Task<T> OnMain<T>(Func<Task<T>> work)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Android.App.MainThread.Post(async () =>
            {
                try { done.SetResult(await work()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task;
        }

        /// <summary>What the app shows, for a timeout's message: the page, its popups and a dashboard's load.</summary>
        private static string State()
        {
            var page = App.NavigationPage?.CurrentPage;
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack
                .Select(p => p.GetType().Name + " " + (p as MOPopUp)?.FindByName<Label>("PopUpBodyLabel")?.Text);
            var state = $"page {page?.GetType().Name}, popups [{string.Join(", ", popups)}], queued {PopUpHandler.MOPopUpsQueue.Count}, user {Ioc.Resolve<IUserManager>().ActiveUser?.mId}";
            return page?.BindingContext is QuareLix.ViewModel.CommonModel.DashboardViewModel vm
                ? state + $", loading {vm.IsLoadingData}, all loaded {vm.IsAllLoaded}, tiles {vm.Tiles.Count}" : state;
        }

        public static Task OnMain(Action work) => OnMain(() => { work(); return Task.FromResult(0); });
    }
}
