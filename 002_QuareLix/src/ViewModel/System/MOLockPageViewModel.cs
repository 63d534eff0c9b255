/*
 * Runs a lock screen that either checks a four-digit PIN or a fingerprint or face scan, or, when
 * IsSet is true, records a new PIN by asking for it twice. Prepare reads a LockBundle to choose
 * the mode, and OnAppearing then starts a sensor read or falls back to the PIN view. The three
 * page flags exclude each other through their setters. Keypad digits build PIN, which enables Next
 * at four characters, and Next routes to ValidatePIN or SetNewPIN. Sensor reads share one static
 * cancellation source that is replaced after every cancel. On success AccessGrantedAction is
 * invoked, and five wrong PINs on the lock screen clear the stored PIN and log all users out.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.Fingerprint;
using QuareLix.Fingerprint.Abstractions;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System
{
    public class MOLockPageViewModel : BaseViewModel
    {
        #region FIELDS

        private string _title = string.Empty;
        private string _subTitle = string.Empty;
        private string _pin = string.Empty;
        private bool _isPINPage = true;
        /// <summary>
        /// First PIN typed during setup. Null means the first entry is still pending, and non-null
        /// means the repeat is expected; the PIN page subtitle and the back handler both branch on
        /// it.
        /// </summary>
        private string _pinToCheck;
        private bool _isValidated;
        private bool _isFingerprintPage;
        private bool _isFaceIDPage;
        private bool _isNextButtonEnabled;
        private bool _canGoBack;
        private bool _isOverrideBack;
        private bool _isSet;
        private bool _isPINButtonVisible;
        /// <summary>
        /// Caps keypad input and is the exact length at which Next becomes enabled.
        /// </summary>
        private const int MAX_PIN_LENGTH = 4;
        /// <summary>
        /// Wrong lock-screen entries allowed; the fifth wrong entry triggers the wipe in
        /// ValidatePIN.
        /// </summary>
        private const byte MAX_ATTEMPTS_FOR_PIN = 5;
        private InputStatus _statusType;
        private string _errorMessageText = string.Empty;
        private ImageSource _fingerprintImage;
        /// <summary>
        /// Counts the attempt being made rather than past failures, so it starts at 1; every
        /// page-flag setter resets it to 1.
        /// </summary>
        private int _attempts = 1;
        /// <summary>
        /// Set only when the user cancels a scan in set mode, so OnAppResume does not restart the
        /// sensor after that.
        /// </summary>
        private bool _isScanCancelledByUser;
        /// <summary>
        /// Sensor announced by message once a new PIN is saved; reset to None after sending.
        /// </summary>
        private SensorType _sensorToOpen;
        private ImageSource _faceIDImage;
        /// <summary>
        /// Static, so a scan started by one instance is cancelled by any instance calling
        /// CancelSensorScan.
        /// </summary>
        private static global::System.Threading.CancellationTokenSource _cancellationToken;

        #endregion

        /// <summary>
        /// Created lazily; CancelSensorScan cancels and replaces it, so each new read receives a
        /// token that is not yet cancelled.
        /// </summary>
        public static global::System.Threading.CancellationTokenSource CancellationToken
        {
            get
            {
                if (_cancellationToken == null)
                    _cancellationToken = new global::System.Threading.CancellationTokenSource();

                return _cancellationToken;
            }
        }
        #region PROPERTIES

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string SubTitle
        {
            get => _subTitle;
            set => SetProperty(ref _subTitle, value);
        }

        public string PIN
        {
            get => _pin;
            set
            {
                // Checked before SetProperty because _pin still holds the old value here; the
                // error clears only when the text actually changes.
                if (HasErrorMessage && value != _pin)
                    ClearErrorMessage();

                SetProperty(ref _pin, value);
                // Example: typing a fourth digit onto "123" enables Next, and deleting back to
                // "123" disables it again.
                IsNextButtonEnabled = _pin.Length == MAX_PIN_LENGTH;
                (NextButtonCommand as Command)?.ChangeCanExecute();
            }
        }

        public bool IsValidated
        {
            get => _isValidated;
            set => SetProperty(ref _isValidated, value);
        }

        public bool IsPINPage
        {
            get => _isPINPage;
            // Setting true clears the other two flags first and recomputes the texts; setting
            // false only stores the value. The nested setters receive false, so they do not call
            // back into this one.
            set
            {
                if (value == true)
                {
                    IsFingerprintPage = false;
                    IsFaceIDPage = false;

                    //SET NEW or EXIST
                    Title = IsSet ? WordingExtension.Value(Str.LSPagePINSet) : WordingExtension.Value(Str.LSPageTitle);
                    //null - is insert pin
                    SubTitle = _pinToCheck == null ? WordingExtension.Value(Str.LSPagePINInfo) : WordingExtension.Value(Str.LSPagePINRepeat);
                    FaceIDImage = null;
                    FingerprintImage = null;
                    Attempts = 1;
                }
                SetProperty(ref _isPINPage, value);
            }
        }

        public bool IsFingerprintPage
        {
            get => _isFingerprintPage;
            // Mirrors IsPINPage: true clears the other flags, shows the fingerprint image and
            // resets Attempts.
            set
            {
                if (value == true)
                {
                    IsPINPage = false;
                    IsFaceIDPage = false;

                    Title = WordingExtension.Value(Str.LSPageFingerprintTitle);
                    FaceIDImage = null;
                    FingerprintImage = "fingerprint";
                    Attempts = 1;
                }
                SetProperty(ref _isFingerprintPage, value);
            }
        }

        public bool IsFaceIDPage
        {
            get => _isFaceIDPage;
            // Same pattern as the fingerprint flag, with the face image instead.
            set
            {
                if (value == true)
                {
                    IsPINPage = false;
                    IsFingerprintPage = false;

                    Title = WordingExtension.Value(Str.LSPageFaceIDTitle);
                    FingerprintImage = null;
                    FaceIDImage = "faceID";
                    Attempts = 1;
                }
                SetProperty(ref _isFaceIDPage, value);
            }
        }

        public bool IsNextButtonEnabled
        {
            get => _isNextButtonEnabled;
            set => SetProperty(ref _isNextButtonEnabled, value);
        }

        public bool CanGoBack
        {
            get => _canGoBack;
            set => SetProperty(ref _canGoBack, value);
        }

        public bool IsOverrideBack
        {
            get => _isOverrideBack;
            set => SetProperty(ref _isOverrideBack, value);
        }

        public bool IsSet
        {
            get => _isSet;
            set => SetProperty(ref _isSet, value);
        }

        public bool IsPINButtonVisible
        {
            get => _isPINButtonVisible;
            set => SetProperty(ref _isPINButtonVisible, value);
        }

        public InputStatus StatusType
        {
            get => _statusType;
            set => SetProperty(ref _statusType, value);
        }

        /// <summary>
        /// Becomes false when ClearErrorMessage sets the text to null.
        /// </summary>
        public bool HasErrorMessage => !string.IsNullOrEmpty(ErrorMessageText);

        public string ErrorMessageText
        {
            get => _errorMessageText;
            set => SetProperty(ref _errorMessageText, value);
        }

        public ImageSource FingerprintImage
        {
            get => _fingerprintImage;
            set => SetProperty(ref _fingerprintImage, value);
        }

        public ImageSource FaceIDImage
        {
            get => _faceIDImage;
            set => SetProperty(ref _faceIDImage, value);
        }

        public int Attempts
        {
            get => _attempts;
            set => SetProperty(ref _attempts, value);
        }

        #endregion

        public MOLockPageViewModel()
        {
            NavAvatarButtonIsVisible = false;

            // Set mode treats Next as a setup step, and the lock screen treats it as a check.
            // Execution is gated by IsNextButtonEnabled.
            NextButtonCommand = new Command(async () =>
            {                
                if(IsSet)
                    await SetNewPIN();
                else
                    await ValidatePIN();                
            },() => IsNextButtonEnabled);

            // Switches to PIN entry. Only a fingerprint scan is cancelled here, and IsValidated is
            // reset. LayoutFadeAnimation must be assigned by the view before this runs, because it
            // is invoked directly with opacity 0, then 1 around the switch.
            PINButtonCommand = new Command(() =>
            {
                if (IsFingerprintPage)
                    CancelSensorScan();
                
                IsValidated = false;

                LayoutFadeAnimation.Invoke(0);
                IsPINPage = true;
                LayoutFadeAnimation.Invoke(1);
            });

            CancelButtonCommand = new Command(async () => await GoBack());

            KeyboardButtonCommand = new Command<int>(key =>
            {
                // A negative key acts as backspace, and other keys append their digits. Example:
                // "12" with key -1 gives "1"; "1" with key 7 gives "17"; at "1234" further digits
                // are ignored.
                if(key < 0)
                {
                    if (PIN.Length > 0)
                        PIN = PIN.Substring(0, PIN.Length - 1);
                }
                else if (PIN.Length < MAX_PIN_LENGTH)
                {
                    PIN += key.ToString();
                }
            });
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any bundle that is not a LockBundle leaves the view model unchanged.
            var b = bundle as LockBundle;
            if (b == null)
                return;

            AccessGrantedAction = b.AccessGrantedAction;
            // If both sensor flags are true, face wins because its setter clears the fingerprint
            // flag. The sensor titles do not depend on IsSet, so setting IsSet afterwards is
            // harmless here.
            IsFingerprintPage = b.IsFingerprint;
            IsFaceIDPage = b.IsFace;
            IsSet = b.IsSet;
            CanGoBack = b.CanGoBack;
            _sensorToOpen = b.SensorToOpen;
        }

        private void ShowErrorMessage(string error, InputStatus type)
        {
            ErrorMessageText = error;
            StatusType = type;
        }

        private void ClearErrorMessage()
        {
            ErrorMessageText = null;
            StatusType = InputStatus.Default;
        }

        public override bool HardwareButtons_BackPressed()
        {
            //if user press back when confirm pin - back to pin insert
            if (_pinToCheck != null)
            {
                _pinToCheck = null;
                SubTitle = WordingExtension.Value(Str.LSPagePINInsert);
                return false;
            }

            //android back allowed when user trying to setup pin or there is value from used app
            if (IsSet || CanGoBack)
                return true;
    
            return false;
        }

        /// <summary>
        /// Spróbuj sparsować i pobrać odczyt z czytnika odcisków palców / FaceID
        /// </summary>
        /// <returns></returns>
        private async Task MakeSensorRead()
        {
            // Any exception in the read is logged and not rethrown to the caller.
            try
            {
                // The PIN fallback button is shown only on Android and only on the lock screen,
                // not while changing settings.
                IsPINButtonVisible = !IsSet && IsAndroid;

                // Ends any earlier read and obtains a fresh token before starting a new one.
                CancelSensorScan();

                if (IsFingerprintPage)
                    FingerprintImage = "fingerprint";
                else if (IsFaceIDPage)
                    FaceIDImage = "faceID";

                //check if fingerprint/face ID is locked, if yes, show pin or big button alert -> reset -> set pin, after that back to ekran blokady
                if (MOSetting.LockSensorLockedDate.IsDefined)
                {
                    //30 seconds
                    var lockTicks = new DateTime((long)MOSetting.LockSensorLockedDate).AddSeconds(30).Ticks;
                    // The saved lockout is stored as ticks and lasts 30 seconds. Example: locked
                    // at T, a read at T+31s removes the mark and scans; at T+10s the lock screen
                    // switches to PIN, while set mode shows an alert and goes back.
                    if (lockTicks < DateTime.Now.Ticks)
                    {
                        MOSetting.LockSensorLockedDate.Remove();
                    }
                    else
                    {
                        if (!IsSet)
                            PINButtonCommand.Execute(null);
                        else
                            await DisplayAlert(WordingExtension.Value(Str.LSPageFingerTooManyAttempts),
                                                     null, null, null,
                                                     () => GoBack());

                        return;
                    }
                }

                // All five partial-scan hints share one text. The cancel label reads Cancel in set
                // mode and offers PIN entry on the lock screen.
                var request = new AuthenticationRequestConfiguration(WordingExtension.Value(Str.LSPageFingerprintRead))
                {
                    CancelTitle = IsSet ? WordingExtension.Value(Str.CANCEL) : WordingExtension.Value(Str.LSPagePINInsert),
                    HelpTexts =
                    {
                       Dirty = WordingExtension.Value(Str.LSPageFingerBadScan),
                       Insufficient = WordingExtension.Value(Str.LSPageFingerBadScan),
                       MovedTooFast = WordingExtension.Value(Str.LSPageFingerBadScan),
                       MovedTooSlow = WordingExtension.Value(Str.LSPageFingerBadScan),
                       Partial = WordingExtension.Value(Str.LSPageFingerBadScan)
                    }
                };

                // Each partial-scan status briefly flashes the error image through
                // Config_UpdateStatus.
                request.UpdateStatus += Config_UpdateStatus;

                // Raised for the duration of the read so that OnAppResume, triggered by the system
                // prompt, does not cancel and restart it.
                _isLockScreenRequested = true;
                //Sensor die if view dissapear - tokens
                var result = await MOFingerprint.Current.AuthenticateAsync(request, CancellationToken.Token);

                // The 250 ms delay lets the ok image show before access is granted. Set mode also
                // navigates back, while the lock screen leaves navigation to AccessGrantedAction.
                if (result?.Authenticated == true)
                {
                    IsValidated = true;
                    if (IsFingerprintPage)
                        FingerprintImage = "fingerprint_ok";
                    else if (IsFaceIDPage)
                        FaceIDImage = "faceID_ok";

                    await global::System.Threading.Tasks.Task.Delay(250);

                    _analyticsService.TrackAction("Click", "Ekran blokady", "ekran blokady biometryka prawidłowy scan");

                    if (IsSet)
                    {
                        AccessGrantedAction?.Invoke();
                        await GoBack();
                    }
                    else
                        AccessGrantedAction?.Invoke();
                }
                else if ((result?.Status == FingerprintAuthenticationResultStatus.Canceled || result?.Status == FingerprintAuthenticationResultStatus.FallbackRequested) 
                    && (IsFingerprintPage || IsFaceIDPage))
                {
                    // A user cancel or fallback request leaves the page in set mode and is
                    // remembered in _isScanCancelledByUser; on the lock screen it switches to PIN
                    // entry.
                    if (IsSet)
                    {
                        _isScanCancelledByUser = true;
                        CancelSensorScan();
                        _analyticsService.TrackAction("Click", "Ekran blokady", "ekran blokady biometryka błędny scan");
                        await GoBack();
                    }
                    else
                    {
                        PINButtonCommand.Execute(null);
                    }
                }
                else
                {
                    // Any other outcome ends the read and marks the scan as failed.
                    CancelSensorScan();

                    //Scanner locked because of attempts -> wait 30 second before next scan
                    if (IsFingerprintPage || IsFaceIDPage)
                    {                        
                        if (IsFingerprintPage)
                            FingerprintImage = "fingerprint_error";
                        else if (IsFaceIDPage)
                            FaceIDImage = "faceID_error";

                        IsValidated = false;
                        _analyticsService.TrackAction("Click", "Ekran blokady", "ekran blokady biometryka błędny scan");

                        if (result.Status == FingerprintAuthenticationResultStatus.LockedOut || result.Status == FingerprintAuthenticationResultStatus.Restricted || result.Status == FingerprintAuthenticationResultStatus.TooManyAttempts)
                        {
                            // Saving the current ticks starts the 30-second lockout checked at the
                            // top of the next read.
                            MOSetting.LockSensorLockedDate.Save(DateTime.Now.Ticks);
                            await DisplayAlert(WordingExtension.Value(Str.LSPageFingerTooManyAttempts),
                                                     null, null, null,
                                                     async () =>
                                                     {
                                                         if (!IsSet)
                                                             PINButtonCommand.Execute(null);
                                                         else
                                                             await GoBack();
                                                     });
                        }
                        //Scanner not aviable
                        else if (result.Status != FingerprintAuthenticationResultStatus.Failed &&
                                 result.Status != FingerprintAuthenticationResultStatus.ConfiguraitonInvalid &&
                                 result.Status != FingerprintAuthenticationResultStatus.PublicKeyInvalid)
                        {
                            if (!IsSet)
                                PINButtonCommand.Execute(null);
                            else
                                await GoBack();
                        }
                    }
                }

                // Cleared after every outcome that reaches this point, so resume handling applies
                // again.
                _isLockScreenRequested = false;
            }
            catch (Exception mkEx)
            {
                Log.e(this, mkEx.Message, lMethodName: nameof(MakeSensorRead));
            }
        }

        /// <summary>
        /// Flashes the error image for 100 ms, then restores the normal one for whichever sensor
        /// page is active.
        /// </summary>
        private async void Config_UpdateStatus(object sender, FingerStatusEventArgs e)
        {
            await Task.Run(async () => 
            {
                if (IsFingerprintPage)
                    FingerprintImage = "fingerprint_error";
                else if (IsFaceIDPage)
                    FaceIDImage = "faceID_error";

                await Task.Delay(100);

                if (IsFingerprintPage)
                    FingerprintImage = "fingerprint";
                else if (IsFaceIDPage)
                    FaceIDImage = "faceID";
            });
        }

        private void CancelSensorScan()
        {
            // Cancels only a source not already cancelled, then always replaces it, so the next
            // read gets a live token.
            if (CancellationToken != null && !CancellationToken.IsCancellationRequested)
                CancellationToken.Cancel();

            _cancellationToken = new global::System.Threading.CancellationTokenSource();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            //IsSet == zmiana kodu pin/odcisk/twarz
            if (IsSet)
            {
                if (IsFingerprintPage || IsFaceIDPage)
                {
                    if (await MOFingerprint.Current.IsAvailableAsync())
                        await MakeSensorRead();
                    else
                        IsPINPage = true;
                }
                else
                    IsPINPage = true;
            }
            else
            {
                //ekran blokady
                if (IsFingerprintPage)
                {
                    if (await MOFingerprint.Current.IsAvailableAsync())
                    {
                        // Setting the flag again reapplies the title, image and Attempts before
                        // the read starts.
                        IsFingerprintPage = true;
                        await MakeSensorRead();
                    }
                    else
                        IsPINPage = true;
                }
                else if (IsFaceIDPage)
                {
                    if (await MOFingerprint.Current.IsAvailableAsync())
                    {
                        IsFaceIDPage = true;
                        await MakeSensorRead();
                    }
                    else
                        IsPINPage = true;
                }
                else
                    IsPINPage = true;
            }
        }

        public override async void OnAppResume()
        {
            base.OnAppResume();

            //if scanner result is positive is'starting some action on home page, nie ma sensu lockować tutaj;)
            if (_isLockScreenRequested)
                return;

            CancelSensorScan();

            //on android/windows lock message cause resume force app start sensor scan mechanism again
            if((IsFingerprintPage || IsFaceIDPage) && !IsValidated && !_isScanCancelledByUser)
            {
                if (MOFingerprint.Current.IsAvailableAsync().Result)
                    await MakeSensorRead();
                else
                    IsPINPage = true;
            }
        }

        internal override void OnDisappearing()
        {
            // Cancelling before the base call stops the sensor from reading after the page is
            // gone.
            CancelSensorScan();
            base.OnDisappearing();
        }

        protected override NavBarMenuButtonType RequestedButtonType()
        {           
            //IsSet -> the app was in the background, exists the ability to return to the app
            if (IsSet || CanGoBack)
                return NavBarMenuButtonType.Back;

            return NavBarMenuButtonType.None;
        }

        #region COMMANDS

        public ICommand NextButtonCommand { get; protected set; }

        public ICommand ScanButtonCommand { get; protected set; }

        public ICommand PINButtonCommand { get; protected set; }

        public ICommand CancelButtonCommand { get; protected set; }

        public ICommand KeyboardButtonCommand { get; protected set; }

        /// <summary>
        /// Assigned in Prepare. It is invoked on PIN success, on biometric success and after a new
        /// PIN is saved.
        /// </summary>
        public Action AccessGrantedAction { get; set; }

        /// <summary>
        /// Receives a target opacity: 0 before the layout switches, 1 after.
        /// </summary>
        public Action<int> LayoutFadeAnimation { get; set; }

        #endregion

        #region METHODS:ACTIONS

        private async Task ValidatePIN()
        {
            _analyticsService.TrackAction("Click", "Ekran blokady", "ekran blokady pin wpowadź pin");

            ClearErrorMessage();

            // The stored value is decrypted only when non-empty, so a missing PIN compares against
            // an empty string.
            var lockPin = (string)MOSetting.LockPIN;

            lockPin = (lockPin?.EmptyIfNull().Length) > 0 ? lockPin.DecryptString() : string.Empty;

            // The stored form is the device Id followed by the digits; for example Id "X" with PIN
            // "1234" compares against "X1234".
            if (lockPin.Equals($"{CrossDeviceInfo.Current.Id}{PIN}"))
            {
                _analyticsService.TrackAction("Click", "Ekran blokady", "ekran blokady sukces");

                IsValidated = true;
                // Clearing PIN also disables Next until four new digits are entered.
                PIN = string.Empty;
                Attempts = 1;
                AccessGrantedAction?.Invoke();
            }
            else
            {
                IsValidated = false;
                PIN = string.Empty;

                // The attempt limit applies only on the lock screen. In set mode a wrong entry
                // just clears PIN and increments the counter.
                if(!IsSet)
                {
                    // Example: wrong entries 1 through 4 show messages; on the fifth, Attempts is
                    // 5, so everything is wiped and the method returns before incrementing.
                    if (Attempts >= MAX_ATTEMPTS_FOR_PIN)
                    {
                        DependencyService.Get<IKeyboard>()?.HideKeyboard();

                        //CLEAR all local users and save empty list, dont sync with backend
                        RemovePIN();
                        AutoLogOutAllUsers();
                        await DisplayAlert(WordingExtension.Value(Str.LSPageWrongPINLogOut), null, null, null, null, false, false);
                        return;
                    }

                    // The first failure shows the bare message, and later ones append a count, for
                    // example "(3/5)".
                    var step = Attempts > 1 ? $"{WordingExtension.Value(Str.LSPageWrongPIN)} ({Attempts}/{MAX_ATTEMPTS_FOR_PIN})" : WordingExtension.Value(Str.LSPageWrongPIN);
                    _analyticsService.TrackAction("Click", "Ekran blokady", $"ekran blokady pin wpowadź pin {step}");

                    ShowErrorMessage(step, InputStatus.ValidationNegative);

                    // The fourth failure also warns that one attempt remains.
                    if (Attempts == 4)
                        await DisplayAlert(WordingExtension.Value(Str.LSPagePINLastChance), null, null, null, null, false, false);
                }

                Attempts++;
            }
        }

        private void RemovePIN()
        {
            MOSetting.LockPIN.Save(string.Empty);
            MOSetting.LockScreen.Save(false);
            MOSetting.LockScreenFace.Save(false);
            MOSetting.LockScreenFinger.Save(false);
        }

        private async Task SetNewPIN()
        {
            ClearErrorMessage();

            // The first call stores the entry and asks for a repeat. The second compares the two
            // entries: a match is saved, and a mismatch shows an error while keeping the first
            // entry, so only the repeat is retried.
            if (_pinToCheck == null)
            {
                _pinToCheck = PIN;
                SubTitle = WordingExtension.Value(Str.LSPagePINRepeat);
                PIN = string.Empty;
            }
            else if (_pinToCheck.Equals(PIN))
            {                
                // Saved in the same device-Id-plus-digits form that ValidatePIN decrypts and
                // compares.
                var pin = $"{CrossDeviceInfo.Current.Id}{PIN}".EncryptString();
                MOSetting.LockPIN.Save(pin);

                AccessGrantedAction?.Invoke();

                //jesli ustawiam pin itd to powstaje komunikat ze trzeba ustawić pin aby mieć zielone odlachniencie
                //w tym miejscu ustaliwamy ze jak user ustawił w tym miejscu pin to wysyłam komunikat aby go wpisał od razu
                if(_sensorToOpen != SensorType.None)
                {
                    // The message carries the sensor to enable next, and resetting it to None
                    // makes the message go out at most once per instance.
                    MessagingCenter.Send(this, nameof(PinBeforeSensorSettedMessage), new PinBeforeSensorSettedMessage(_sensorToOpen));
                    _sensorToOpen = SensorType.None;
                }

                await GoBack();
            }
            else
                ShowErrorMessage(WordingExtension.Value(Str.LSPagePINNotRepeated), InputStatus.ValidationNegative);
        }
        #endregion

    }
}
