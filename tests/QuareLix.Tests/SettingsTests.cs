// Jobs 41-44 through the pages' own view models as the app opens them from the menu: personalise
// (big icon MiscSettings → MOMorePageSettings: theme, a stored setting, dashboard reset, share,
// LanguagePage), privacy and security (menu Security → MOMorePageSecurity: push off and on, automatic calendar), terms
// and licences (settings → RulesPage → browser, LicensesPage), against stubs/Server. Developer
// tools stay out of reach: developer mode is off, and the menu doesn't offer them.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.Enums;
using QuareLix.Themes;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.MOPages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class SettingsTests
    {

        /// <summary>Logs in, starts on the dashboard and opens an item of the menu (a big icon or the list); returns the page's view model.</summary>
        private static async Task<TViewModel> Open<TPage, TViewModel>(AppMenuItemId id) where TPage : Page
        {
            // Reset comes first so nothing stored by an earlier test is left over. LogIn comes
            // before Start, so the start finds a stored user and routes to the dashboard rather
            // than the login.
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            await Host.Start();
            return await Menu<TPage, TViewModel>(id);
        }

        /// <summary>
        /// This has no Reset, so reopening after App.ShowInitialScreen keeps the stored settings;
        /// the tests use it to prove that a value persists.
        /// </summary>
        private static async Task<TViewModel> Menu<TPage, TViewModel>(AppMenuItemId id) where TPage : Page
        {
            await Host.Until<DashboardPage>();
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            // Developer tools must not appear in either list, and this is checked on every open.
            Assert.DoesNotContain(menu.MenuItems.Concat(menu.BigItems), i => i.Id == AppMenuItemId.MiscDevSettings);
            // The id may be a big icon or a list entry, so both lists are searched. First throws
            // if the menu doesn't offer it.
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.Concat(menu.BigItems).First(i => i.Id == id));
            return (TViewModel)(await Host.Until<TPage>()).BindingContext;
        }

        /// <summary>What the device stand-in writes to the console (opened URLs, shared text) while the work runs.</summary>
        private static async Task<string> Device(Func<Task> work)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                await work();
                await Host.Until(() => output.ToString().Contains("[android] "));
            }
            finally { Console.SetOut(console); }
            return output.ToString();
        }


        /// <summary>
        /// Application resources are read on the main thread.
        /// </summary>
        private static Task<object> Resource(string key) => Host.OnMain(() => Task.FromResult(Application.Current.Resources[key]));

        [Fact]
        public async Task Settings_ThemeChangesTheColours_VibrationPersists_DashboardResets_ShareHandsOnTheLink_LanguageIsApplied()
        {
            var settings = await Open<MOMorePageSettings, MOMorePageSettingsViewModel>(AppMenuItemId.MiscSettings);
            // Both settings are stored outside the test. They are saved here so the finally block
            // can put them back for other tests.
            bool night = MOSetting.Nightstyle, vibration = MOSetting.Vibration;
            try
            {
                // Dark and then Light are compared against fresh theme dictionaries. Ending on
                // Light is why Nightstyle must be false.
                await Host.Tap(settings.StyleChangedCommand, AppTheme.Dark);
                Assert.Equal(new ThemedDark()["ColorThemeBackground"], await Resource("ColorThemeBackground"));
                await Host.Tap(settings.StyleChangedCommand, AppTheme.Light);
                Assert.Equal(new ThemedLight()["ColorThemeBackground"], await Resource("ColorThemeBackground"));
                Assert.False(MOSetting.Nightstyle);
                // The shortcut is found by its wording, so this depends on the loaded language.
                // Single fails on a duplicate label.
                await Host.Tap(settings.ShortcutItems.Single(t => t.Label == Str.vMPSGoToStyleText.Value()).TapCommand);
                await Host.Until<MOMorePageStyle>();
                await Host.OnMain(async () => ((BaseContentPage)await Host.Current()).CallBackButtonPressed());

                // The checkbox is set on the main thread. Reopening without a Reset means the
                // value shown next can only come from the stored setting.
                await Host.OnMain(() => settings.MPSVibrationCheckBoxIsChecked = !vibration);
                await Host.OnMain(() => App.ShowInitialScreen());
                settings = await Menu<MOMorePageSettings, MOMorePageSettingsViewModel>(AppMenuItemId.MiscSettings);
                // The reopened page fills its checkbox asynchronously, so this waits instead of
                // asserting at once.
                await Host.Until(() => settings.MPSVibrationCheckBoxIsChecked == !vibration);

                var shared = await Device(() => Host.Tap(settings.ShareCommand));
                Assert.Contains($"share: {Str.vAppNameBoxText.Value()}: {GlobalSettings.ShareMOUrl}", shared);

                await Host.Tap(settings.MainPageCommand);
                await Host.Tap(((MOMainPageSettingsViewModel)(await Host.Until<MOMainPageSettings>()).BindingContext).CommandReset);
                Assert.Equal(Str.INFO_RESTORE_MESSAGE.Value(), await Host.Popup());
            }
            finally
            {
                // Nightstyle is restored and the theme is re-applied on the main thread, so later
                // tests don't see this test's colours.
                MOSetting.Vibration.Save(vibration);
                await Host.OnMain(() => { MOSetting.Nightstyle.Save(night); App.ChangeTheme(StylesChanger.GetCurrentTheme()); });
            }

            // The language page lists the app's wording files (only the Polish one ships); a tap stores the choice and reloads the wording.
            settings = await Open<MOMorePageSettings, MOMorePageSettingsViewModel>(AppMenuItemId.MiscSettings);
            // The stored locale is reset first, so the assertion below checks what the tap stores.
            MOSetting.Locale.Save("");
            await Host.Tap(settings.LanguagePageCommand);
            var language = (LanguageSettingsViewModel)(await Host.Until<LanguagePage>()).BindingContext;
            // Single requires exactly one listed locale, so a second wording file would fail here.
            var polish = language.Locales.Single();
            await Host.Tap(language.LocaleTapCommand, polish);
            await Host.Until<DashboardPage>();
            Assert.Equal(polish.Id, (string)MOSetting.Locale);
            // Matching the Polish wording file shows that the wording was reloaded, not only that
            // the choice was stored.
            Assert.Equal(StringResourcesHandler.Me.GetSpecificWordingFromOtherLanguage(polish.Id, nameof(Str.vMPSGoToLanguagePageText)), Str.vMPSGoToLanguagePageText.Value());
        }

        [Fact]
        public async Task Security_PushOffAndOn_TheDashboardRegistersTheNewDeviceTokenOnTheServer()
        {
            var security = await Open<MOMorePageSecurity, MOMorePageSecurityViewModel>(AppMenuItemId.Security);
            // The page loads the push state asynchronously; this waits until it shows as on.
            await Host.Until(() => security.bMPSNotificationsCheckBoxIsChecked);
            var phone = DependencyService.Get<IPlatformUtils>();
            // The old token is kept to prove that switching push on again issues a different one.
            var old = await phone.GetDeviceToken();
            await Host.OnMain(() => security.bMPSNotificationsCheckBoxIsChecked = false);
            Assert.False(MOSetting.Notifications);
            Assert.Null(await phone.GetDeviceToken());
            await Host.OnMain(() => security.bMPSNotificationsCheckBoxIsChecked = true);
            var token = await phone.GetDeviceToken();
            Assert.NotEqual(old, token);

            // The dashboard's next load sends the new token (M_MANAGE_DEVICE_ID), replacing the old one.
            await Host.OnMain(() => App.ShowInitialScreen());
            await Host.Until(() =>
            {
                // The stub server's state is read under its lock. SequenceEqual needs exactly one
                // android token equal to the new one, so the old token must be replaced, not
                // added. An account with no devices yet gives false and keeps waiting.
                lock (Host.Server.State.Lock)
                    return Host.Server.State.FindAccount("anna.kowalska")["devices"]?.Where(d => (string)d["uniqueDataType"] == "android.gcm.token").Select(d => (string)d["uniqueId"]).SequenceEqual(new[] { token }) == true;
            });
        }

        /// <summary>Taps the button of the security popup (switch on / off), as the user does.</summary>
        private static async Task SecurityAnswer()
        {
            await Host.Until(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is QuareLix.Controls.MOControls.MOSecurityPopUp);
            // The popup's button is found by its x:Name and its command is run directly, as a tap
            // would.
            await Host.OnMain(() => ((QuareLix.Controls.MOControls.MOSecurityPopUp)PopupNavigation.Instance.PopupStack.Last()).FindByName<QuareLix.Controls.MOButton>("xButtonSecurity").Command.Execute(null));
        }

        [Fact]
        public async Task Security_AutomaticCalendarOn_IsStoredAndShownOnTheNextVisit()
        {
            var security = await Open<MOMorePageSecurity, MOMorePageSecurityViewModel>(AppMenuItemId.Security);
            bool saved = MOSetting.AutomaticCalendar;
            try
            {
                // The automatic calendar is forced off so the command below has to switch it on.
                MOSetting.AutomaticCalendar.Save(false);
                await Host.Tap(security.CalendarCommand);
                await SecurityAnswer();
                await Host.Until(() => security.CalendarPermission);
                await Host.Tap(security.AutomaticCalendarCommand);
                await SecurityAnswer();
                await Host.Until(() => security.AutomaticCalendarPermission);
                Assert.True(MOSetting.AutomaticCalendar);

                // Reopened without a Reset, so the page shows the stored value.
                await Host.OnMain(() => App.ShowInitialScreen());
                security = await Menu<MOMorePageSecurity, MOMorePageSecurityViewModel>(AppMenuItemId.Security);
                Assert.True(security.AutomaticCalendarPermission);
            }
            finally { MOSetting.AutomaticCalendar.Save(saved); }
        }

        [Fact]
        public async Task Rules_TermsAndPrivacyOpenFromTheServerInTheBrowser_LicensesListTheLibraries()
        {
            var settings = await Open<MOMorePageSettings, MOMorePageSettingsViewModel>(AppMenuItemId.MiscSettings);
            await Host.Tap(settings.RulesCommand);
            var rules = (RulesPageViewModel)(await Host.Until<RulesPage>()).BindingContext;
            foreach (var (command, url) in new[] { (rules.ShowTCCommand, GlobalSettings.RulesUrl), (rules.ShowPrivacyCommand, GlobalSettings.PrivacyUrl) })
            {
                // Both links must point at the stub server, so the test never leaves it.
                Assert.StartsWith(Host.Server.BaseUrl, url);
                await Host.Tap(command);
                // The confirmation popup names the link before anything opens.
                Assert.Equal(string.Format(Str.ODPGoToLink.Value(), url), await Host.Popup());
                // Answering OK opens the link through a VIEW intent. AbsoluteUri is the normalised
                // form the intent carries.
                Assert.Contains("act=android.intent.action.VIEW dat=" + new Uri(url).AbsoluteUri, await Device(() => Host.Answer(Str.OK.Value())));
            }

            await Host.Tap(rules.GoToLicencesPageCommand);
            var licenses = (LicensesPageViewModel)(await Host.Until<LicensesPage>()).BindingContext;
            // Licences load after the page appears.
            await Host.Until(() => licenses.Content != null);
            Assert.Contains("Xamarin.Forms", licenses.Content);
            Assert.DoesNotContain("MO.Color", licenses.Content);
        }
    }
}
