/*
 * Lets the user choose the app language, both on first run and from settings. The constructor
 * loads the available locales, preselects the stored locale (or "en" when none is stored) and
 * fills the title and next-button texts in that language. Tapping a locale makes it the only
 * selected one. On first run the tap only previews the texts and waits for the next command; in
 * settings it applies the language at once. SetLanguage saves and applies the locale and reloads
 * the string resources. It then either restarts at the initial screen or, on first run, clears the
 * first-run flag and opens the welcome tutorial.
 */
using QuareLix.Model.Localization;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuareLix.ViewModel.System.MOPages
{
    public class LanguageSettingsViewModel : BaseViewModel
    {
        private bool _isNextVisible;
        /// <summary>
        /// Id of the chosen locale, used both for the preview texts and by SetLanguage.
        /// </summary>
        private string _selectedID;
        private string _languagePageTitle;
        private string _languagePageNext;

        private List<LocaleModel> _locales;

        public ICommand LocaleNextCommand { get; private set; }
        public ICommand LocaleTapCommand { get; private set; }

        public bool IsNextVisible
        {
            get
            {
                return _isNextVisible;
            }
            private set
            {
                SetProperty(ref _isNextVisible, value);
            }
        }
        public string LanguagePageTitle
        {
            get
            {
                return _languagePageTitle;
            }
            private set
            {
                SetProperty(ref _languagePageTitle, value);
            }
        }
        public string LanguagePageNext
        {
            get
            {
                return _languagePageNext;
            }
            private set
            {
                SetProperty(ref _languagePageNext, value);
            }
        }

        public List<LocaleModel> Locales
        {
            get
            {
                return _locales;
            }
            private set
            {
                SetProperty(ref _locales, value);
            }
        }

        public LanguageSettingsViewModel()
        {
            InitializeCommands();
            // The next button is shown only on first run.
            IsNextVisible = MOSetting.FirstRunApp;
            Locales = StringResourcesHandler.Me.GetAvailableLocales();

            string locale = !string.IsNullOrEmpty(MOSetting.Locale) ? MOSetting.Locale : "en";
            _selectedID = locale;

            // The FirstOrDefault predicate assigns IsSelected = true and yields true, so the first
            // locale whose id matches ignoring case gets selected. For example, a stored "PL"
            // selects the id "pl". If nothing matches, no locale is selected.
            Locales.Where(x => x.Id.ToLower().Equals(locale.ToLower())).FirstOrDefault(x => x.IsSelected = true);
            SetText();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            if (MOSetting.FirstRunApp)
            {
                // On first run the previous page is removed from the stack and the menu icon is
                // updated.
                RemovePreviousPageFromNavigationStack();
                UpdateMenuButtonIcon();
            }
        }

        private void InitializeCommands()
        {
            LocaleTapCommand = new Command<LocaleModel>(async locale =>
            {
                _selectedID = locale.Id;
                // Clearing every flag first leaves exactly one locale selected.
                Locales.ForEach(x => x.IsSelected = false);
                locale.IsSelected = true;

                // when we are in settings choose instantly selected language.
                // when we are in first run - show selected language after clicking next button
                if (MOSetting.FirstRunApp)
                    SetText();
                else
                    await SetLanguage();
            });

            LocaleNextCommand = new Command(async () =>
            {
                // Guards against an empty selection before applying it.
                if (string.IsNullOrEmpty(_selectedID))
                    return;

                await SetLanguage();
            });
        }

        private void SetText()
        {
            // The texts are read from the chosen language, not the active one, so the first-run
            // preview shows before the language is applied.
            LanguagePageTitle = StringResourcesHandler.Me.GetSpecificWordingFromOtherLanguage(_selectedID.ToLower(), "PAGE_LANGUAGE_TITLE");
            LanguagePageNext = StringResourcesHandler.Me.GetSpecificWordingFromOtherLanguage(_selectedID.ToLower(), "NextButton");
        }

        private async Task SetLanguage()
        {
            // The string resources are reinitialised only after the locale is stored and set on
            // the platform.
            MOSetting.Locale.Save(_selectedID);
            DependencyService.Resolve<ILocalize>().SetLocale(_selectedID);
            StringResourcesHandler.Me.Init();
            if (!MOSetting.FirstRunApp)
            {
                App.ShowInitialScreen(true);
            }
            else
            {
                // The first-run flag is cleared before navigating, so later visits take the
                // settings path, and OnAppearing no longer removes pages.
                MOSetting.FirstRunApp.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(QuareLix.DataModel.TutorialType.WELCOME));
                // Runs after the tutorial page has been pushed.
                RemovePreviousPageFromNavigationStack();
            }
        }
    }
}
