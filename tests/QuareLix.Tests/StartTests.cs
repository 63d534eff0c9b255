// Job 1, the start: splash, first run (language, tutorial), blackout page, routing by the stored user.
using System.Linq;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.Sys;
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
            await Host.Reset(firstRun: true);
            var language = (LanguageSettingsViewModel)(await Host.Start() as LanguagePage)?.BindingContext;
            Assert.NotNull(language);
            await Host.Tap(language.LocaleTapCommand, language.Locales.First(l => l.Id == "pl"));
            await Host.Tap(language.LocaleNextCommand);

            var tutorial = (TutorialPageViewModel)(await Host.Until<TutorialPage>()).BindingContext;
            await Host.Tap(tutorial.Command);
            await Host.Until<MOLoginTypePage>();
            Assert.False(MOSetting.FirstRunApp);
            Assert.Equal("pl", (string)MOSetting.Locale);
        }
    }
}
