/*
 * Backs the "more" settings page. It provides shortcut tiles to the language, style and main-page
 * settings, navigation to the lock and rules pages, app sharing, theme changes, and checkboxes for
 * vibration, FAB position, animation, guides and the secure flag. Each checkbox property calls its
 * change handler only when SetProperty reports a real change. The handler saves the matching
 * MOSetting value, and some handlers also send an analytics event. OnAppearing syncs the
 * checkboxes from the stored settings and then reloads data. The sync is arranged so that it
 * neither resets the guides nor shows the secure-flag popup.
 */
using QuareLix.Enums;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    public class MOMorePageSettingsViewModel : BaseMainViewModel
    {
        /// <summary>
        /// Appended to the analytics labels to record a checkbox's new state.
        /// </summary>
        private const string YES = "tak";
        private const string NO = "nie";
        /// <summary>
        /// One-shot flag. SetGuideCheckbox sets it just before a programmatic assignment, and the
        /// guide setter consumes it instead of running CheckBoxGuideChange.
        /// </summary>
        private bool _isCheckedGuideChangeProgramatic = false;

        protected override bool HasFabInternal => false;
        public ICommand MainPageCommand { get; protected set; }
        public ICommand LockPageCommand { get; protected set; }
        public ICommand RulesCommand { get; protected set; }
        public ICommand AutoModeChangedCommand { get; protected set; }
        public ICommand StyleChangedCommand { get; protected set; }
        public ICommand ShareCommand { get; protected set; }
        public ICommand LanguagePageCommand { get; protected set; }
        private List<TileWithCommand> _shortcutItems;
        public List<TileWithCommand> ShortcutItems
        {
            get
            {
                return _shortcutItems;
            }
            set
            {
                SetProperty(ref _shortcutItems, value);
            }
        }

        private bool _isSecureFlagEnabled;
        public bool IsSecureFlagEnabled
        {
            get
            {
                return _isSecureFlagEnabled;
            }
            set
            {
                // Only a real change saves the flag and shows the popup. SetSecurityFlagCheckbox
                // bypasses this setter on purpose.
                if (SetProperty(ref _isSecureFlagEnabled, value))
                    CheckBoxSecureFlagChange();
            }
        }

        private bool _mpsVibrationCheckBoxIsChecked;
        public bool MPSVibrationCheckBoxIsChecked
        {
            get
            {
                return _mpsVibrationCheckBoxIsChecked;
            }
            set
            {
                if (SetProperty(ref _mpsVibrationCheckBoxIsChecked, value))
                    CheckBoxVibrationChange();

            }
        }

        private bool _mpsFABOnLeftCheckBoxIsChecked;
        public bool MPSFABOnLeftCheckBoxIsChecked
        {
            get
            {
                return _mpsFABOnLeftCheckBoxIsChecked;
            }
            set
            {
                if (SetProperty(ref _mpsFABOnLeftCheckBoxIsChecked, value))
                    CheckBoxFABOnLeftChange();

            }
        }

        private bool _mpsAnimationCheckBoxIsChecked;
        public bool MPSAnimationCheckBoxIsChecked
        {
            get
            {
                return _mpsAnimationCheckBoxIsChecked;
            }
            set
            {
                if (SetProperty(ref _mpsAnimationCheckBoxIsChecked, value))
                    CheckBoxAnimationChange();

            }
        }

        private bool _mpsGuideCheckBoxIsChecked;
        public bool MPSGuideCheckBoxIsChecked
        {
            get
            {
                return _mpsGuideCheckBoxIsChecked;
            }
            set
            {
                // The flag is cleared only inside a real change. This still works because
                // SetGuideCheckbox assigns only when the values differ, so SetProperty returns
                // true and the flag is always consumed.
                if (SetProperty(ref _mpsGuideCheckBoxIsChecked, value))
                    if (!_isCheckedGuideChangeProgramatic)
                        CheckBoxGuideChange();
                    else
                        _isCheckedGuideChangeProgramatic = false;
            }
        }

        public MOMorePageSettingsViewModel()
        {
            _defaultPageTag = GlobalSettings.MORE_TAG;
            ShareCommand = new Command(async () => { await ShareApp(); });

            MainPageCommand = new Command(async () => {
                _analyticsService.TrackAction("Click", "Ustawienia", "ustawienia strona główna");
                await NavigationService.NavigateAsync<MOMainPageSettings>();
            });
            LockPageCommand = new Command(async () =>
            {
                // With the lock screen enabled, the lock settings can be reached only through the
                // lock page. Its callback goes back first and then opens the lock settings.
                if (MOSetting.LockScreen)
                {
                    await NavigationService.NavigateAsync<MOLockPage>(new LockBundle(async () =>
                    {
                        await GoBack();
                        await NavigationService.NavigateAsync<MOLockPageSettings>();
                    },
                    MOSetting.LockScreenFinger,
                    MOSetting.LockScreenFace,
                    false,
                    true,
                    false,
                    QuareLix.Messages.SensorType.None
                    ));
                }
                else
                {
                    await NavigationService.NavigateAsync<MOLockPageSettings>();
                }
            });
            RulesCommand = new Command(async () => { await NavigationService.NavigateAsync<RulesPage>(); });

            // The parameter is cast with as, so a non-bool value becomes null: no analytics event
            // is sent, and auto mode is saved as false.
            AutoModeChangedCommand = new Command(v => OnAutoModeChanged(v as bool?));
            // A non-AppTheme parameter becomes null. In that case no event is sent, Nightstyle is
            // saved as true because null is not Light, and ChangeTheme receives default(AppTheme).
            StyleChangedCommand = new Command(v => OnStyleChanged(v as AppTheme?));
            LanguagePageCommand = new Command(async () => { await NavigationService.NavigateAsync<LanguagePage>(); });
            // Three tiles: language (reusing LanguagePageCommand), style (with its own inline
            // command) and main page (reusing MainPageCommand).
            ShortcutItems = new List<TileWithCommand>
            {
                new TileWithCommand(Str.vMPSGoToLanguagePageText.Value(), string.Empty, LanguagePageCommand),
                new TileWithCommand(Str.vMPSGoToStyleText.Value(), string.Empty, new Command(async () => { await NavigationService.NavigateAsync<MOMorePageStyle>(); })),
                new TileWithCommand(Str.vMPSGoToMainPageText.Value(), string.Empty, MainPageCommand)
            };
        }

        internal override async global::System.Threading.Tasks.Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // The checkboxes are synced from the stored settings before ReloadData runs.
            SetCheckboxStatus();
            await ReloadData();
        }

        private void OnStyleChanged(AppTheme? theme)
        {
            if (theme.HasValue)
                _analyticsService.TrackAction("Click", "Ustawienia", theme == AppTheme.Light ? "ustawienia kolor dzień" : "ustawienia kolor noc");

            // Every value other than Light, including null, saves Nightstyle as true.
            MOSetting.Nightstyle.Save(theme != AppTheme.Light);
            App.ChangeTheme(theme.GetValueOrDefault());
        }

        private void OnAutoModeChanged(bool? autoMode)
        {
            if (autoMode.HasValue)
                _analyticsService.TrackAction("Click", "Ustawienia", "ustawienia kolor auto");
            MOSetting.Autostyle.Save(autoMode ?? false);

            // The theme is recomputed by StylesChanger only after Autostyle has been saved.
            App.ChangeTheme(StylesChanger.GetCurrentTheme());
        }

        private void SetCheckboxStatus()
        {
            SetVibrationCheckbox();
            SetFABOnLeftCheckbox();
            SetAnimationCheckbox();
            SetGuideCheckbox();
            SetSecurityFlagCheckbox();
        }

        private void SetGuideCheckbox()
        {
            // This checkbox is different - it can only change progamtically after set checkbox status
            // clicking it causes removed guides (to first - again)
            if (MOSetting.Guide != MPSGuideCheckBoxIsChecked)
            {
                _isCheckedGuideChangeProgramatic = true;
                MPSGuideCheckBoxIsChecked = MOSetting.Guide;
            }
        }

        private void SetVibrationCheckbox()
        {
            // Assigns only when the values differ. When they do, the setter's handler re-saves the
            // stored value and sends an analytics event.
            if (MOSetting.Vibration != MPSVibrationCheckBoxIsChecked)
                MPSVibrationCheckBoxIsChecked = MOSetting.Vibration;
        }

        private void SetFABOnLeftCheckbox()
        {
            if (MOSetting.FABOnLeft != MPSFABOnLeftCheckBoxIsChecked)
                MPSFABOnLeftCheckBoxIsChecked = MOSetting.FABOnLeft;
        }

        private void SetAnimationCheckbox()
        {
            if (MOSetting.Animation != MPSAnimationCheckBoxIsChecked)
                MPSAnimationCheckBoxIsChecked = MOSetting.Animation;
        }
        private void SetSecurityFlagCheckbox()
        {
            // Writes the backing field and raises PropertyChanged by hand, so opening the page
            // neither saves the flag nor shows the popup.
            _isSecureFlagEnabled = MOSetting.FlagSecure;
            OnPropertyChanged(nameof(IsSecureFlagEnabled));
        }

        private async void CheckBoxSecureFlagChange()
        {
            // The new value is saved before the popup is awaited, so dismissing the popup has no
            // effect on it.
            MOSetting.FlagSecure.Save(_isSecureFlagEnabled);
            var popUpDescr = Str.PopUpSecureFlagDesc.Value();
            var popUpTitle = Str.PopUpSecureFlagTitle.Value();
            var popUpButton = Str.PopUpSecureFlagButton.Value();
            await DisplayAlert(popUpDescr, popUpTitle, popUpButton, null, null, false, false);
        }

        private void CheckBoxVibrationChange()
        {
            _analyticsService.TrackAction("Click", "Ustawienia", $"ustawienia wibracja {(MPSVibrationCheckBoxIsChecked ? YES : NO)}");
            MOSetting.Vibration.Save(MPSVibrationCheckBoxIsChecked);
        }
        private void CheckBoxFABOnLeftChange()
        {
            MOSetting.FABOnLeft.Save(MPSFABOnLeftCheckBoxIsChecked);
        }

        private void CheckBoxAnimationChange()
        {
            _analyticsService.TrackAction("Click", "Ustawienia", $"ustawienia animacja {(MPSAnimationCheckBoxIsChecked ? YES : NO)}");
            MOSetting.Animation.Save(MPSAnimationCheckBoxIsChecked);
        }

        private void CheckBoxGuideChange()
        {
            _analyticsService.TrackAction("Click", "Ustawienia", $"ustawienia samouczek {(MPSGuideCheckBoxIsChecked ? YES : NO)}");
            // The same value goes to Guide and to six FirstRun settings. Ticking the box sets all
            // seven to true, and unticking sets them to false.
            MOSetting.Guide.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunDashboard.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunAvatar.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunInvoices.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunPiggyBank.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunRecharge.Save(MPSGuideCheckBoxIsChecked);
            MOSetting.FirstRunOcrScanner.Save(MPSGuideCheckBoxIsChecked);
        }

        private async global::System.Threading.Tasks.Task ShareApp()
        {
            // Shares the app name as the title and GlobalSettings.ShareMOUrl as the text, with
            // null passed for the second argument.
            await CrossShare.Current.Share(new ShareMessage
            {
                Title = Str.vAppNameBoxText.Value(),
                Text = GlobalSettings.ShareMOUrl
            }, null);
        }
    }
}
