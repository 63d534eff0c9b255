// Job 1, the start: splash, first run (language, tutorial), blackout page, routing by the stored user.
using System.Linq;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.View.Sys.OffersPages;
using QuareLix.ViewModel;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.MOPages;
using Xunit;

namespace QuareLix.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task FirstRun_OnAnEnglishPhone_AsksLanguageThenTutorialThenLogin()
        {
            // firstRun starts on the language page. Any other page makes the cast give null, and
            // NotNull fails.
            await Host.Reset(firstRun: true);
            var language = (LanguageSettingsViewModel)(await Host.Start() as LanguagePage)?.BindingContext;
            Assert.NotNull(language);
            // Polish is chosen explicitly even though the phone is English.
            await Host.Tap(language.LocaleTapCommand, language.Locales.First(l => l.Id == "pl"));
            await Host.Tap(language.LocaleNextCommand);

            var tutorial = (TutorialPageViewModel)(await Host.Until<TutorialPage>()).BindingContext;
            await Host.Tap(tutorial.Command);
            await Host.Until<MOLoginTypePage>();
            Assert.False(MOSetting.FirstRunApp);
            Assert.Equal("pl", (string)MOSetting.Locale);
        }

        [Fact]
        public async Task Blackout_ShowsTheServersNotice_TryAgainGoesOnOnceItIsOver()
        {
            await Host.Reset();
            var blackout = Host.Server.State.Doc["blackout"];
            // The notice is switched on only for Start. The finally block turns it off even if
            // Start fails, so the page stays shown but Try again can go on.
            blackout["active"] = true;
            BlackoutPageViewModel vm;
            try { await Host.Start(); }
            finally { blackout["active"] = false; }
            // The notice's text is fetched once the page is shown.
            vm = (BlackoutPageViewModel)(await Host.Until<BlackoutPage>(p => !string.IsNullOrEmpty(((BlackoutPageViewModel)p.BindingContext).Content))).BindingContext;
            Assert.Equal((string)blackout["text"], vm.Content);

            await Host.Tap(vm.TryAgainCommand);
            await Host.Until<MOLoginTypePage>();
        }

        [Fact]
        public async Task StoredSession_IsRestored_MobileToDashboard_ProspectToOffers()
        {
            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            Assert.IsType<DashboardPage>(await Host.Start());

            // A second LogIn without a Reset replaces the stored user, so this start routes as the
            // prospect.
            await Host.LogIn("marta.wojcik", "Nowa12345");
            Assert.IsType<MOOffersProspectPage>(await Host.Start());
        }
    }
}
