/*
 * Backs the lock-screen settings page with three persisted toggles for PIN, fingerprint and face
 * unlock. Turning a toggle on does not store it directly. The setter snaps the switch back and
 * opens MOLockPage, and only that page's completion callback stores true, gated by the shared
 * _isReady and _isSet flags. Turning PIN off clears both biometrics, and fingerprint and face
 * clear each other when switched off. OnAppearing loads saved values with the gate closed,
 * re-checks the sensor, and resumes a biometric setup that was recorded through
 * PinBeforeSensorSettedMessage when a PIN had to be created first.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.Fingerprint;
using QuareLix.Fingerprint.Abstractions;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    public class MOLockPageSettingsViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// While false, the toggle setters store and save values directly; OnAppearing keeps it
        /// false while loading, and each setup flow clears it while MOLockPage is open.
        /// </summary>
        private bool _isReady;
        /// <summary>
        /// One-shot pass set by a completion callback so that the next true assignment is stored
        /// instead of starting setup again; the setter consumes it.
        /// </summary>
        private bool _isSet;

        private bool _isFingerAvailable;

        public bool IsFingerAvailable
        {
            get { return _isFingerAvailable; }
            set { SetProperty(ref _isFingerAvailable, value); }
        }

        private bool _isFaceAvailable;

        public bool IsFaceAvailable
        {
            get { return _isFaceAvailable; }
            set { SetProperty(ref _isFaceAvailable, value); }
        }

        private bool _isPINEnabled;

        public bool IsPINEnabled
        {
            get { return _isPINEnabled; }
            set
            {
                // Example: the user switches PIN on with _isReady true and _isSet false, so the
                // field stays false, PropertyChanged makes the switch read false again, and SetPIN
                // opens the lock page. Its callback sets both flags and assigns true, which skips
                // this branch, clears _isSet below and saves.
                if (_isReady && value && !_isSet)
                {
                    _isReady = false;
                    OnPropertyChanged(nameof(IsPINEnabled));
                    SetPIN();
                    return;
                }
                if (_isReady && value)
                    _isSet = false;
                if (SetProperty(ref _isPINEnabled, value))
                {
                    _analyticsService.TrackAction("Click", "Uprawnienia", $"uprawnienia ekran blokady pin {(_isPINEnabled ? "tak" : "nie")}");
                    MOSetting.LockScreen.Save(_isPINEnabled);
                    // Without a PIN, neither biometric may stay on; these assignments run the
                    // other setters, which save false for each one that changes.
                    if (!_isPINEnabled)
                    {
                        IsFingerEnabled = false;
                        IsFaceEnabled = false;
                    }
                }
            }
        }

        private bool _isFingerEnabled;

        public bool IsFingerEnabled
        {
            get { return _isFingerEnabled; }
            set
            {
                if (_isReady && value && !_isSet)
                {
                    _isReady = false;
                    OnPropertyChanged(nameof(IsFingerEnabled));
                    SetFingerprint();
                    return;
                }
                if (_isReady && value)
                    _isSet = false;
                if (SetProperty(ref _isFingerEnabled, value))
                {
                    _analyticsService.TrackAction("Click", "Uprawnienia", $"uprawnienia ekran blokady pin {(_isFingerEnabled ? "tak" : "nie")}");
                    MOSetting.LockScreenFinger.Save(_isFingerEnabled);

                    // This means IsFaceEnabled = IsFaceEnabled & _isFingerEnabled, so turning
                    // fingerprint off turns face off. The chain of setter calls ends once
                    // SetProperty reports no change.
                    IsFaceEnabled &= _isFingerEnabled;
                }
            }
        }

        private bool _isFaceEnabled;

        /// <summary>
        /// Sensor whose setup should resume when the page reappears; filled from
        /// PinBeforeSensorSettedMessage and reset to None in OnAppearing.
        /// </summary>
        private QuareLix.Messages.SensorType _openSensorType;

        public bool IsFaceEnabled
        {
            get { return _isFaceEnabled; }
            set
            {
                if (_isReady && value && !_isSet)
                {
                    _isReady = false;
                    OnPropertyChanged(nameof(IsFaceEnabled));
                    SetFace();
                    return;
                }
                if (_isReady && value)
                    _isSet = false;
                if (SetProperty(ref _isFaceEnabled, value))
                {
                    _analyticsService.TrackAction("Click", "Uprawnienia", $"uprawnienia ekran blokady pin {(_isFingerEnabled ? "tak" : "nie")}");
                    MOSetting.LockScreenFace.Save(_isFaceEnabled);

                    // Mirror of the fingerprint setter: turning face off also turns fingerprint
                    // off.
                    IsFingerEnabled &= _isFaceEnabled;
                }
            }
        }

        private bool _hasNextButton;

        private FingerprintAvailability _fingerSensorAvailability;

        public bool HasNextButton
        {
            get { return _hasNextButton; }
            set { SetProperty(ref _hasNextButton, value); }
        }

        /// <summary>
        /// Set from a DataBundle&lt;Action&gt; in Prepare and invoked when the hardware back button
        /// is pressed.
        /// </summary>
        public Action FinishAction { get; set; }

        public ICommand NextButtonCmd { get; protected set; }

        #endregion

        public MOLockPageSettingsViewModel()
        {
            NavAvatarButtonIsVisible = false;

            // Blocks on the async sensor queries so both availability flags are set before the
            // constructor returns.
            _fingerSensorAvailability = QuareLix.Fingerprint.MOFingerprint.Current.GetAvailabilityAsync().Result;
            var authType = QuareLix.Fingerprint.MOFingerprint.Current.GetAuthenticationTypeAsync().Result;

            // Fingerprint is offered only on fingerprint-type hardware whose availability is not
            // NoFingerprint, NoApi or NoSensor; any other availability value shows it.
            IsFingerAvailable = authType == AuthenticationType.Fingerprint
                && _fingerSensorAvailability !=
                QuareLix.Fingerprint.Abstractions.FingerprintAvailability.NoFingerprint
                && _fingerSensorAvailability !=
                QuareLix.Fingerprint.Abstractions.FingerprintAvailability.NoApi
                && _fingerSensorAvailability !=
                QuareLix.Fingerprint.Abstractions.FingerprintAvailability.NoSensor;

            // Face unlock is offered for face-type hardware whatever the availability result is.
            IsFaceAvailable = authType == AuthenticationType.Face;

            HasNextButton = false;

            NextButtonCmd = new Command(async () => { await GoBack(); });
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type leaves FinishAction unchanged.
            if (!(bundle is DataBundle<Action> dataBundle))
                return;

            FinishAction = dataBundle.Data;
        }

        internal override async Task OnNavBarButtonPressed()
        {
            // With a root page present the base handling applies; otherwise the button goes back
            // only outside the first-run flow, and during that flow the press does nothing.
            if (App.RootPage != null)
                await base.OnNavBarButtonPressed();
            else if (!HasNextButton)
                await GoBack();
        }

        public override bool HardwareButtons_BackPressed()
        {
            // Runs the caller's completion before the base back handling.
            FinishAction?.Invoke();

            return base.HardwareButtons_BackPressed();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            // On the first visit, marks the page as seen, shows the lock-page tutorial and skips
            // the rest, so settings are loaded only when the page appears again; HasNextButton
            // stays true for this instance.
            if (MOSetting.FirstLockPage)
            {
                HasNextButton = true;
                MOSetting.FirstLockPage.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(
                    new TutorialBundle(TutorialType.LOCK_PAGE));
                return;
            }

            // Closing the gate lets GetSettings and the sensor check assign toggles without
            // starting setup flows. Settings are reloaded only on a fresh visit, not when coming
            // back from a pushed page.
            _isReady = false;
            if (!IsBack)
                GetSettings();
            await CheckFingerSensorStatus();

            await base.OnAppearing(navigationInParams);
            _isReady = true;

            // If a PIN was just created on the way to a biometric, this unsubscribes and starts
            // that biometric's setup now that the gate is open; every path resets the recorded
            // sensor.
            switch (_openSensorType)
            {
                case QuareLix.Messages.SensorType.Fingerprint:
                    _openSensorType = QuareLix.Messages.SensorType.None;
                    MessagingCenter.Unsubscribe<MOLockPageViewModel>(this, "PinBeforeSensorSettedMessage");
                    SetFingerprint();
                    break;
                case QuareLix.Messages.SensorType.FaceID:
                    _openSensorType = QuareLix.Messages.SensorType.None;
                    MessagingCenter.Unsubscribe<MOLockPageViewModel>(this, "PinBeforeSensorSettedMessage");
                    SetFace();
                    break;
                default:
                    _openSensorType = QuareLix.Messages.SensorType.None;
                    break;
            }
            // Subscribed on each appearance so that a later PIN-first detour is recorded again.
            MessagingCenter.Subscribe<MOLockPageViewModel, PinBeforeSensorSettedMessage>(
                this, "PinBeforeSensorSettedMessage", OnPinBeforeSensorSettedMessage);
        }

        public async override void OnAppResume()
        {
            base.OnAppResume();
            // Re-reads sensor availability, which may have changed while the app was in the
            // background, for example after the settings link offered by SetFingerprint.
            await CheckFingerSensorStatus();
        }

        internal override async Task GoBack()
        {
            // Stops listening before leaving so the message no longer reaches this instance.
            MessagingCenter.Unsubscribe<MOLockPageViewModel>(this, "PinBeforeSensorSettedMessage");

            // Outside the first-run flow, pops this page and shows the security section of the
            // main screen.
            if (!HasNextButton)
            {
                await NavigationService.PopAsync();
                App.ShowMainScreen<MOMorePageSecurity>();
            }
            else
            {
                await base.GoBack();
            }
        }

        private void OnPinBeforeSensorSettedMessage(MOLockPageViewModel sender, PinBeforeSensorSettedMessage args)
        {
            _openSensorType = args.SensorType;
        }

        private async Task CheckFingerSensorStatus()
        {
            _fingerSensorAvailability = await QuareLix.Fingerprint.MOFingerprint.Current.GetAvailabilityAsync();

            // A fingerprint device whose sensor is not Available cannot keep the toggle on; the
            // setter saves false and also clears face.
            if (QuareLix.Fingerprint.MOFingerprint.Current.GetAuthenticationTypeAsync().Result == AuthenticationType.Fingerprint
                && _fingerSensorAvailability != QuareLix.Fingerprint.Abstractions.FingerprintAvailability.Available)
            {
                IsFingerEnabled = false;
            }
        }

        protected override NavBarMenuButtonType RequestedButtonType()
        {
            // The first-run flow uses its Next button instead of a back arrow.
            return HasNextButton ? NavBarMenuButtonType.None : NavBarMenuButtonType.Back;
        }

        /// <summary>
        /// Runs with _isReady false, so each stored value goes through its setter, saving any
        /// change, without starting a setup flow; the cross-clearing rules in the setters still
        /// apply.
        /// </summary>
        private void GetSettings()
        {
            IsPINEnabled = MOSetting.LockScreen;
            IsFingerEnabled = MOSetting.LockScreenFinger;
            IsFaceEnabled = MOSetting.LockScreenFace;
        }

        /// <summary>
        /// Opens MOLockPage to create a PIN; the callback reopens the gate for one pass and stores
        /// PIN as enabled. sensorType is forwarded in the bundle, and SetFingerprint and SetFace
        /// pass Fingerprint or FaceID here when a PIN must come first.
        /// </summary>
        private async void SetPIN(QuareLix.Messages.SensorType sensorType = QuareLix.Messages.SensorType.None)
        {
            await NavigationService.NavigateAsync<MOLockPage>(
                new LockBundle(() =>
                    {
                        _isReady = true;
                        _isSet = true;
                        IsPINEnabled = true;
                    },
                    false,
                    false,
                    true,
                    true,
                    false,
                    sensorType));
        }

        private async void SetFingerprint()
        {
            // Each early exit reopens the gate that the setter closed, so the switch, which is
            // still off, can be tried again.
            if (!QuareLix.Fingerprint.MOFingerprint.Current.IsAvailableAsync().Result)
            {
                _isReady = true;
                _isSet = false;

                await DisplayAlertTwoButtons(Str.LockPageFingerprintSensorConfig.Value(),
                    Str.GO_TO.Value(),
                    Str.CANCEL.Value(),
                    () => DependencyService.Get<IPlatformUtils>().ShowPhoneSettings(),
                    () => { });

                return;
            }
            // Biometrics require a PIN; choosing GO_TO starts PIN setup tagged Fingerprint so that
            // OnAppearing can resume fingerprint setup afterwards.
            if (!IsPINEnabled)
            {
                _isReady = true;
                _isSet = false;
                
                await DisplayAlertTwoButtons(Str.LockPagePINRequirement.Value(),
                    Str.GO_TO.Value(),
                    Str.CANCEL.Value(),
                    () => SetPIN(QuareLix.Messages.SensorType.Fingerprint),
                    () => { });

                return;
            }
            
            // The callback stores fingerprint as enabled through the same one-shot pass that
            // SetPIN uses.
            await NavigationService.NavigateAsync<MOLockPage>(
                new LockBundle(() =>
                    {
                        _isReady = true;
                        _isSet = true;
                        IsFingerEnabled = true;
                    },
                    true,
                    false,
                    true,
                    true,
                    false,
                    QuareLix.Messages.SensorType.None));
        }

        private async void SetFace()
        {
            // Same structure as SetFingerprint, but the alert links to the security settings and
            // PIN setup is tagged FaceID.
            if (!QuareLix.Fingerprint.MOFingerprint.Current.IsAvailableAsync().Result)
            {
                _isReady = true;
                _isSet = false;

                await DisplayAlertTwoButtons(Str.LockPageFaceSensorConfig.Value(),
                    Str.GO_TO.Value(),
                    Str.CANCEL.Value(),
                    () => DependencyService.Get<IPlatformUtils>().ShowSecuritySetting(),
                    () => { });

                return;
            }

            if (!IsPINEnabled)
            {
                _isReady = true;
                _isSet = false;

                await DisplayAlertTwoButtons(Str.LockPagePINRequirement.Value(),
                    Str.GO_TO.Value(),
                    Str.CANCEL.Value(),
                    () => SetPIN(QuareLix.Messages.SensorType.FaceID),
                    () => { });

                return;
            }

            await NavigationService.NavigateAsync<MOLockPage>(
                new LockBundle(() =>
                    {
                        _isReady = true;
                        _isSet = true;
                        IsFaceEnabled = true;
                    },
                    false,
                    true,
                    true,
                    true,
                    false,
                    QuareLix.Messages.SensorType.None));
        }
    }
}
