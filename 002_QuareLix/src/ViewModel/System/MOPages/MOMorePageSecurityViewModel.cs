/*
 * Backs a settings screen of on/off tiles for device permissions (contacts, camera, location and
 * calendar, plus storage and phone on Android), statistics collection, quick autologin,
 * advertising ID, push notifications, lock screen and automatic calendar entries. Each command
 * logs an analytics action and opens a popup built by the nine-argument ShowDialog. That popup's
 * single button runs either an "off" or an "on" command, depending on the current state. Those
 * commands either flip bound properties, whose setters persist the choice to MOSetting and run
 * side effects, or request an OS permission and then re-read all statuses through
 * SetPermissionsStatus. SetCheckboxStatus runs on appearing and on app resume; it loads state from
 * the active user and stored settings, and uses the *Programatic flags so that loading is not
 * handled as a user change.
 */
using QuareLix.Controls;
using QuareLix.Controls.MOControls;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    /// <summary>
    /// Relies on BaseMainViewModel for NavigationService, _analyticsService, _apiInterface and
    /// _userManager; only the state shown on this page lives here.
    /// </summary>
    public class MOMorePageSecurityViewModel : BaseMainViewModel
    {
        /// <summary>
        /// Bound by the page; each is assigned once in the constructor and wraps one private
        /// handler.
        /// </summary>
        public ICommand ApprovalsCommand { get; protected set; }
        public ICommand RulesCommand { get; protected set; }
        public ICommand LocalizationCommand { get; protected set; }
        public ICommand DataCommand { get; protected set; }
        public ICommand IdAdvertsCommand { get; protected set; }
        public ICommand AdressBookCommand { get; protected set; }
        public ICommand StoragePermissionCommand { get; protected set; }
        public ICommand PhonePermissionCommand { get; protected set; }
        public ICommand CameraPermissionCommand { get; protected set; }
        public ICommand PushCommand { get; protected set; }
        public ICommand FastLogCommand { get; protected set; }
        public ICommand LockPageCommand { get; protected set; }
        public ICommand CardSettingsCommand { get; protected set; }
        public ICommand CalendarCommand { get; protected set; }
        public ICommand AutomaticCalendarCommand { get; protected set; }

        /// <summary>
        /// Cached OS permission results, true only when the plugin reported Granted; written by
        /// SetPermissionsStatus and read when a dialog shows its current state.
        /// </summary>
        private bool _phonePermission;
        private bool _adressBookPermission;
        private bool _storagePermission;
        private bool _smsPermission;
        private bool _calendarPermission;
        private bool _cameraPermission;

        /// <summary>
        /// Raised while HandleAdvertisingIdApiRequest runs, so a second advertising toggle during
        /// the request returns early in CheckBoxAdvertisingChange.
        /// </summary>
        private bool _apiRequestInProgress;
        /// <summary>
        /// Raised just before a stored value is pushed into a checkbox property, so the change
        /// handler saves it without the analytics and side effects of a user change; the handler
        /// lowers the flag again.
        /// </summary>
        private bool _checkedNotificationsChangeProgramatic;
        private bool _checkedAutologChangeProgramatic;

        protected override bool HasFabInternal => false;

        /// <summary>
        /// Values shown until SetCheckboxStatus runs; the lock screen and automatic calendar fields
        /// instead start from the stored MOSetting values.
        /// </summary>
        private bool _approvalsVisible = true;
        private bool _isCheckedStatisticCheckBox = true;
        private bool _isCheckedAutoLogCheckBox = true;
        private bool _isAdvertisingCardVisible = true;
        private bool _isPermissionsVisible = true;
        private bool _isAndroidPermissionVisible;
        private bool _isCheckedLocalizationPermission = true;
        private bool _isCheckedAdvertisingCheckBox;
        private bool _isAutoLogCardVisible = true;
        private bool _lockPagePermission = MOSetting.LockScreen;
        private bool _automaticCalendarPermission = MOSetting.AutomaticCalendar;
        private bool _MPSNotificationsCheckBoxIsChecked = true;
        private bool _IsCardSettingsVisible;
        private bool _IsNotificationVisible = true;

        public bool AdressBookPermission
        {
            get => _adressBookPermission; set => SetProperty(ref _adressBookPermission, value);
        }
        public bool PhonePermission
        {
            get => _phonePermission; set => SetProperty(ref _phonePermission, value);
        }
        public bool StoragePermission
        {
            get => _storagePermission; set => SetProperty(ref _storagePermission, value);
        }
        public bool CalendarPermission
        {
            get => _calendarPermission; set => SetProperty(ref _calendarPermission, value);
        }
        public bool AutomaticCalendarPermission
        {
            get => _automaticCalendarPermission;
            set => SetProperty(ref _automaticCalendarPermission, value);
        }
        public bool CameraPermission
        {
            get => _cameraPermission; set => SetProperty(ref _cameraPermission, value);
        }
        public bool ApprovalsVisible
        {
            get => _approvalsVisible; set => SetProperty(ref _approvalsVisible, value);
        }

        public bool LockPagePermission
        {
            get => _lockPagePermission; set => SetProperty(ref _lockPagePermission, value);
        }

        public bool IsCardSettingsVisible
        {
            get => _IsCardSettingsVisible;
            set => SetProperty(ref _IsCardSettingsVisible, value);
        }

        /// <summary>
        /// Saves and logs only when the value really changes; SetStatisticsCheckBox writes the
        /// field directly to avoid both.
        /// </summary>
        public bool IsCheckedStatisticCheckBox
        {
            get
            {
                return _isCheckedStatisticCheckBox;
            }
            set
            {
                if (SetProperty(ref _isCheckedStatisticCheckBox, value))
                {
                    CheckBoxStatisticsChange();
                }
            }
        }

        /// <summary>
        /// CheckBoxAutologChange runs only on a real change, which is what lets it clear the
        /// programmatic flag reliably.
        /// </summary>
        public bool IsCheckedAutoLogCheckBox
        {
            get
            {
                return _isCheckedAutoLogCheckBox;
            }
            set
            {
                if (SetProperty(ref _isCheckedAutoLogCheckBox, value))
                {
                    CheckBoxAutologChange();
                }
            }
        }

        public bool IsAdvertisingCardVisible
        {
            get
            {
                return _isAdvertisingCardVisible;
            }
            set
            {
                SetProperty(ref _isAdvertisingCardVisible, value);
            }
        }

        /// <summary>
        /// Hiding the permission section also hides the Android-only part; showing it leaves
        /// IsAndroidPermissionVisible as it was, so SetPermissionsStatus decides that separately.
        /// </summary>
        public bool IsPermissionVisible
        {
            get
            {
                return _isPermissionsVisible;
            }
            set
            {
                SetProperty(ref _isPermissionsVisible, value);
                if (!value)
                {
                    IsAndroidPermissionVisible = value;
                }
            }
        }

        public bool IsAndroidPermissionVisible
        {
            get
            {
                return _isAndroidPermissionVisible;
            }
            set
            {
                SetProperty(ref _isAndroidPermissionVisible, value);
            }
        }

        public bool IsCheckedLocalizationPermission
        {
            get
            {
                return _isCheckedLocalizationPermission;
            }
            set
            {
                SetProperty(ref _isCheckedLocalizationPermission, value);
            }
        }

        public bool IsAutoLogCardVisible
        {
            get
            {
                return _isAutoLogCardVisible;
            }
            set
            {
                SetProperty(ref _isAutoLogCardVisible, value);
            }
        }

        /// <summary>
        /// A real change starts the advertising-ID flow in CheckBoxAdvertisingChange, which may
        /// call the API and save the user.
        /// </summary>
        public bool IsCheckedAdvertisingCheckBox
        {
            get
            {
                return _isCheckedAdvertisingCheckBox;
            }
            set
            {
                if (SetProperty(ref _isCheckedAdvertisingCheckBox, value))
                {
                    CheckBoxAdvertisingChange();
                }
            }
        }

        /// <summary>
        /// Sets the page tag and wires the commands; no state is loaded here, as OnAppearing does
        /// that through SetCheckboxStatus.
        /// </summary>
        public MOMorePageSecurityViewModel()
        {
            _defaultPageTag = GlobalSettings.MORE_TAG;
            ApprovalsCommand = new Command(Approvals);
            RulesCommand = new Command(Rules);
            LocalizationCommand = new Command(LocalizationDialog);
            DataCommand = new Command(DataDialog);
            IdAdvertsCommand = new Command(IdAdvertsDialog);
            AdressBookCommand = new Command(AdressBookPermissionDialog);
            StoragePermissionCommand = new Command(StoragePermissionDialog);
            CameraPermissionCommand = new Command(CameraPermissionDialog);
            PhonePermissionCommand = new Command(PhonePermissionDialog);
            PushCommand = new Command(PushDialog);
            FastLogCommand = new Command(FastLogDialog);
            LockPageCommand = new Command(LockPageDialog);
            CardSettingsCommand = new Command(GoToCardPaymentSettings);
            CalendarCommand = new Command(CalendarDialog);
            AutomaticCalendarCommand = new Command(AutomaticCalendarDialog);
        }

        /// <summary>
        /// Logs the click and opens CardSettingsPage with the same navigation flags used by the
        /// other pages here.
        /// </summary>
        private async void GoToCardPaymentSettings()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia usuwanie karty");
            await NavigationService.NavigateAsync<CardSettingsPage>(null, false, true);
        }

        /// <summary>
        /// Continues only when contract data is present and either loaded with error code 0 or
        /// marked as cached, and it has a customer; otherwise nothing happens. Business-segment
        /// customers with no legal form id are sent to LoyalPage without analytics. Everyone else
        /// is logged and sent to MoreAssentsMobilePage.
        /// </summary>
        private async void Approvals()
        {
            var contractData = ( _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData);
            if (contractData != null)
            {
                if (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData)
                {
                    if (contractData.Customer != null)
                    {
                        bool isBiz = contractData.Customer.segment.Equals(DataModel.Api.ApiRawObjects.Teldero.customerSegment.biz);
                        bool isLegalFormEmpty = string.IsNullOrEmpty(contractData.Customer.legalFormId);
                        if (isBiz && isLegalFormEmpty)
                        {
                            await NavigationService.NavigateAsync<LoyalPage>(null, false, true);
                        }
                        else
                        {
                            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia zgody");
                            await NavigationService.NavigateAsync<MoreAssentsMobilePage>(null, false, true);
                        }
                    }
                }
            }
        }

        private async void Rules()
        {
            await NavigationService.NavigateAsync<RulesPage>(null, false, true);
        }

        private void LocalizationDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia lokalizacja");
            // The current location status is passed as the state, which picks the button and the
            // state text in the popup.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelLocalization), WordingExtension.Value(Str.PageSettingsGPSDesc), "Localization", IsCheckedLocalizationPermission, Plugin.Permissions.Abstractions.Permission.Location);                        
        }

        private void IdAdvertsDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia id reklamowe");
            // Off clears and On sets the advertising checkbox; the property setter then drives the
            // API request.
            ShowDialog(WordingExtension.Value(Str.LabelIDAdverts), WordingExtension.Value(Str.PageSettingsAdvertisingDesc), "ID_advert", new Command(() => { IsCheckedAdvertisingCheckBox = false; }), new Command(() => { IsCheckedAdvertisingCheckBox = true; }), IsCheckedAdvertisingCheckBox);
        }

        /// <summary>
        /// Takes an object only to match the Command overload used in the constructor; the value is
        /// ignored.
        /// </summary>
        private void FastLogDialog(object obj)
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia szybki podgląd");
            ShowDialog(WordingExtension.Value(Str.LabelAutoLogo), WordingExtension.Value(Str.PageSettingsAutologinDesc), "autolog", new Command(() => { IsCheckedAutoLogCheckBox = false; }), new Command(() => { IsCheckedAutoLogCheckBox = true; }), IsCheckedAutoLogCheckBox);
        }

        private void DataDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia dane statystyczne");
            // The statistics setter saves the new value to MOSetting.DataCollecion and logs it.
            ShowDialog(WordingExtension.Value(Str.LabelData), WordingExtension.Value(Str.PageSettingsStatsDesc), "data", new Command(() => { IsCheckedStatisticCheckBox = false; }), new Command(() => { IsCheckedStatisticCheckBox = true; }), IsCheckedStatisticCheckBox);
        }

        private void AdressBookPermissionDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia kontakty");
            // Contacts permission uses the OS-permission popup, fed with the cached contacts
            // status.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelAdressBook), WordingExtension.Value(Str.LabelAdressBookDesc), "adress_book", AdressBookPermission, Plugin.Permissions.Abstractions.Permission.Contacts);
        }

        private void StoragePermissionDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia pamięć");
            // Storage status is only filled in on Android by SetPermissionsStatus, so elsewhere it
            // keeps its default of false.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelStorageAccess), WordingExtension.Value(Str.LabelStorageAccessDesc), "storage_icon", StoragePermission, Plugin.Permissions.Abstractions.Permission.Storage);
        }
        private void CameraPermissionDialog()
        {
            // Unlike the other permission tiles, this one logs no analytics click before opening.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelPhotoAccess), WordingExtension.Value(Str.LabelPhotoAccessDesc), "photo", CameraPermission, Plugin.Permissions.Abstractions.Permission.Camera);
        }

        private void PhonePermissionDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia telefon");
            // Phone status, like storage, is only read on Android.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelPhoneAccess), WordingExtension.Value(Str.LabelPhoneAccessDesc), "dial_icon", PhonePermission, Plugin.Permissions.Abstractions.Permission.Phone);
        }

        private void PushDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia powiadomienia");
            // The notifications setter registers or unregisters push and background tasks through
            // CheckBoxNotificationsChange.
            ShowDialog(WordingExtension.Value(Str.LabelPush), WordingExtension.Value(Str.PageSettingsNotificationsDesc), "push", new Command(() => { bMPSNotificationsCheckBoxIsChecked = false; }), new Command(() => { bMPSNotificationsCheckBoxIsChecked = true; }), bMPSNotificationsCheckBoxIsChecked);
        }

        private void LockPageDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia ekran blokady");

            // Both branches lead to the lock settings page with the same modify label, so the
            // button looks the same in either state. The extra "modyfikuj" analytics action is
            // logged only when the lock screen is off, because that is when the on command is
            // used. The callback re-reads LockPagePermission from MOSetting.LockScreen after the
            // settings page runs it.
            ShowDialog(
                WordingExtension.Value(Str.vMPSGoToLockPageSettingsText),
                WordingExtension.Value(Str.LSPageInfo),
                "lock_icon",
                new Command(async () => await ShowLockSettingsPage(() => { LockPagePermission = MOSetting.LockScreen; })),
                WordingExtension.Value(Str.ServiceModifyStatusM),
                new Command(async () => 
                {
                    _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia ekran blokady modyfikuj");
                    await ShowLockSettingsPage(() => { LockPagePermission = MOSetting.LockScreen; });
                }),
                WordingExtension.Value(Str.ServiceModifyStatusM),
                MOSetting.LockScreen,
                false);
        }
        void CalendarDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia do kalendarza");
            // Calendar permission also gates AutomaticCalendarDialog, which reads the cached
            // CalendarPermission.
            ShowDialogForApplicationPermission(WordingExtension.Value(Str.LabelCalendar), WordingExtension.Value(Str.PAGE_MORESECURITY_CALENDAR_PERMISSION_DESCRIPTION), "permission_calendar", CalendarPermission, Plugin.Permissions.Abstractions.Permission.Calendar);
        }

        void AutomaticCalendarDialog()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", "automatyczne wstawianie do kalendarza");
            // Turning off clears and saves false. Turning on needs the cached calendar permission;
            // without it an alert is shown and neither the property nor the stored setting
            // changes.
            ShowDialog(WordingExtension.Value(Str.LabelAutomaticCalendar), WordingExtension.Value(Str.PageSettingsAutomaticCalendar), "auto_calendar",
                new Command(() => { AutomaticCalendarPermission = false; MOSetting.AutomaticCalendar.Save(false); }),
                new Command(async () =>
                {
                    if (CalendarPermission)
                    {
                        AutomaticCalendarPermission = true;
                        MOSetting.AutomaticCalendar.Save(true);
                    }
                    else
                    {
                        await DisplayAlert(WordingExtension.Value(Str.INFO_CALENDAR_PERMISSION_MESSAGE));
                    }
                }),AutomaticCalendarPermission );
        }

        /// <summary>
        /// With a lock screen set, MOLockPage comes first, taking the fingerprint and face
        /// settings. Its callback unblocks forward navigation, opens MOLockPageSettings and then
        /// calls RemovePreviousPageFromNavigationStack. Without a lock screen the settings page
        /// opens directly. The action is wrapped with ?.Invoke, so passing null is tolerated.
        /// </summary>
        private async Task ShowLockSettingsPage(Action action)
        {
            if (MOSetting.LockScreen)
            {
                await NavigationService.NavigateAsync<MOLockPage>(
                    new LockBundle(async () => {
                        NavigationService.IsForwardNavigationBlocked = false;
                        await NavigationService.NavigateAsync<MOLockPageSettings>(new DataBundle<Action>(() => action?.Invoke()), false, true);
                        RemovePreviousPageFromNavigationStack();
                    }, MOSetting.LockScreenFinger, MOSetting.LockScreenFace), false, true);
            }
            else
            {
                await NavigationService.NavigateAsync<MOLockPageSettings>(new DataBundle<Action>(() => action?.Invoke()), false, true);
            }
        }

        /// <summary>
        /// Two-state toggle variant: fills in the ServiceModifyStatusD and ServiceModifyStatusA
        /// labels and never shows the go-to-settings note.
        /// </summary>
        void ShowDialog(string title, string description, string icon, Command commandOff, Command commandOn, bool state)
        {
            ShowDialog(title, description, icon, commandOff, WordingExtension.Value(Str.ServiceModifyStatusD), commandOn, WordingExtension.Value(Str.ServiceModifyStatusA), state, false);
        }

        /// <summary>
        /// When ShouldShowGoToAppSettings returns true, the popup gets the go-to-settings note and
        /// one command for both states, which opens the app's system settings. Otherwise only the
        /// on side has a command, which asks the OS for the permission. The off side gets null for
        /// both its command and its label.
        /// </summary>
        private async void ShowDialogForApplicationPermission(string title, string description, string icon, bool state, Plugin.Permissions.Abstractions.Permission permission)
        {
            if (await ShouldShowGoToAppSettings(permission))
            {
                var command = new Command(() =>
                {
                    // Camera and Calendar have no case, so they open settings without an analytics
                    // entry.
                    switch (permission)
                    {
                        case Plugin.Permissions.Abstractions.Permission.Phone:
                            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia telefon przejdź do ustawień");
                            break;
                        case Plugin.Permissions.Abstractions.Permission.Contacts:
                            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia kontakty przejdź do ustawień");
                            break;
                        case Plugin.Permissions.Abstractions.Permission.Location:
                            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia lokalizacja przejdź do ustawień");
                            break;
                        case Plugin.Permissions.Abstractions.Permission.Storage:
                            _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia pamięć przejdź do ustawień");
                            break;
                    }
                    DependencyService.Get<IPlatformUtils>().ShowAppSettings();
                });
                // The same command and label are given for off and on, so the button acts the same
                // whatever the state.
                ShowDialog(title, description, icon, command, WordingExtension.Value(Str.LabelGoToSettings), command, WordingExtension.Value(Str.LabelGoToSettings), state, true);
                return;
            }

            // IsSupported guards platforms without the plugin. After the request,
            // SetPermissionsStatus re-reads every status, not just this one.
            var commandDef = new Command(async () =>
            {
                if (CrossPermissions.IsSupported)
                {
                    await CrossPermissions.Current.RequestPermissionsAsync(permission);
                    SetPermissionsStatus();
                }
            });

            ShowDialog(title, description, icon, null, null, commandDef, WordingExtension.Value(Str.ServiceModifyStatusA), state, false);
        }

        /// <summary>
        /// For Denied or Granted, any platform other than Android returns true. On Android it
        /// returns false only when the status is Denied and a rationale should be shown, in which
        /// case the app can still prompt. Examples: Android Denied with rationale true gives false,
        /// so a request is made; Android Denied with rationale false gives true; Android Granted
        /// gives true. The rationale check is only awaited on Android when the status is Denied.
        /// </summary>
        private async Task<bool> ShouldShowGoToAppSettings(Plugin.Permissions.Abstractions.Permission permission)
        {
            var prevPermissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);

            if (prevPermissionStatus == PermissionStatus.Denied || prevPermissionStatus == PermissionStatus.Granted)
            {
                return
                    Device.RuntimePlatform != Device.Android
                    || !(prevPermissionStatus == PermissionStatus.Denied
                    && await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permission));
            }

            // Other statuses: true only on iOS and only when not Unknown. For example, iOS
            // Restricted gives true, Android Restricted gives false, and Unknown gives false on
            // any platform.
            return prevPermissionStatus != PermissionStatus.Unknown && Device.RuntimePlatform == Device.iOS;
        }

        /// <summary>
        /// Starts with a command that requests the permission and refreshes statuses. It then
        /// replaces that with one that opens app settings unless the current status is Denied, so
        /// only Denied keeps the in-app request.
        /// </summary>
        private async Task<Command> GetPermissionCommand(Plugin.Permissions.Abstractions.Permission permission)
        {
            var command = new Command(async () =>
            {
                if (CrossPermissions.IsSupported)
                {
                    await CrossPermissions.Current.RequestPermissionsAsync(permission);
                    SetPermissionsStatus();
                }
            });
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status != PermissionStatus.Denied)
            {
                command = new Command(() => DependencyService.Get<IPlatformUtils>().ShowAppSettings());
            }
            return command;
        }

        /// <summary>
        /// Builds one big-icon tile with a single tap button. When state is true, the info row
        /// shows ServicesStateValueA and the button uses OutlineStyle with the off command and
        /// label. Otherwise it shows ServicesStateValueB and uses AccentStyle with the on command
        /// and label. A null command or label is passed through as is.
        /// </summary>
        async void ShowDialog(string title, string description, string icon, Command commandOff, string tapTitleOff, Command commandOn, string tapTitleOn, bool state, bool isGotoSettings)
        {
            var popSquareEntry = new SquareEntry
            {
                Type = TileType.BigIconWithText,
                Title = title,
                PopTopDescription = description,
                PopIcon = icon,
                PopIconThemed = true,
                PopTapIsEnabled = true,
            };
            if (state)
            {
                popSquareEntry.PopInfoList.Add(new TileBase(WordingExtension.Value(Str.ServicesStateLabel), WordingExtension.Value(Str.ServicesStateValueA), string.Empty));
                popSquareEntry.PopTapLabel = tapTitleOff;
                popSquareEntry.PopTapType = Common.GetResources<Style>("OutlineStyle");
                popSquareEntry.PopTapCommand = commandOff;
            }
            else
            {
                popSquareEntry.PopTapLabel = tapTitleOn;
                popSquareEntry.PopTapType = Common.GetResources<Style>("AccentStyle");
                popSquareEntry.PopTapCommand = commandOn;
                popSquareEntry.PopInfoList.Add(new TileBase(WordingExtension.Value(Str.ServicesStateLabel), WordingExtension.Value(Str.ServicesStateValueB), ""));
            }

            // Only the permission path that opens system settings sets this, adding a note under
            // the button.
            if (isGotoSettings)
            {
                popSquareEntry.PopBottomDescription = WordingExtension.Value(Str.LabelGoPermissionChangeDesc);
            }

            // The popup receives this view model along with the tile.
            MOSecurityPopUp popUp = new MOSecurityPopUp(this, popSquareEntry);
            await popUp.ShowPopup();
        }

        /// <summary>
        /// Reads the active user's type. MOBILE users show the advertising tile unless temporary,
        /// and load advertising, notification, autolog and card-settings state. FIX users hide
        /// approvals, notifications, advertising and autolog, and show card settings. UNKNOWN only
        /// hides advertising; other types change no visibility. Statistics and OS permissions are
        /// refreshed for every type.
        /// </summary>
        void SetCheckboxStatus()
        {
            User user = _userManager.ActiveUser;
            switch (user.mUserType)
            {
                case UserType.MOBILE:
                    IsAdvertisingCardVisible = !user.mTemporrary;
                    // This goes through the setter, but CheckBoxAdvertisingChange stops at its
                    // equality guard because the value came from the user record itself.
                    IsCheckedAdvertisingCheckBox = user.mAdvertisingEnabled;
                    SetNotificationCheckbox();
                    SetAutologCheckbox();
                    SetCardSettingsVisibility();
                    break;
                case UserType.FIX:
                    ApprovalsVisible = false;
                    IsCardSettingsVisible = true;
                    bIsNotificationVisible = false;
                    IsAdvertisingCardVisible = false;
                    IsAutoLogCardVisible = false;
                    break;
                case UserType.UNKNOWN:
                    IsAdvertisingCardVisible = false;
                    break;
            }

            SetStatisticsCheckBox();
            SetPermissionsStatus();
        }

        /// <summary>
        /// Writes the backing field and raises PropertyChanged by hand, so loading the stored value
        /// neither saves it again nor logs a click.
        /// </summary>
        void SetStatisticsCheckBox()
        {
            _isCheckedStatisticCheckBox = MOSetting.DataCollecion;
            OnPropertyChanged(nameof(IsCheckedStatisticCheckBox));
        }

        /// <summary>
        /// Card settings are shown for every mobile contract type except Prepaid.
        /// </summary>
        void SetCardSettingsVisibility()
        {
            var type = _userManager.GetMobileContractType();
            IsCardSettingsVisible = type != MobileContractType.Prepaid;
        }

        /// <summary>
        /// Being async void, callers carry on before the statuses arrive. Each check is awaited in
        /// turn, and a flag is true only for Granted. Without plugin support the whole permission
        /// section is hidden and nothing is read.
        /// </summary>
        async void SetPermissionsStatus()
        {
            if (!CrossPermissions.IsSupported) {
                IsPermissionVisible = false;
                return;
            }

            PermissionStatus permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Contacts);
            AdressBookPermission = (permissionStatus == PermissionStatus.Granted);

            permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
            CameraPermission = (permissionStatus == PermissionStatus.Granted);

            permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location);
            IsCheckedLocalizationPermission = (permissionStatus == PermissionStatus.Granted);

            permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Calendar);
            CalendarPermission = (permissionStatus == PermissionStatus.Granted);

            // Storage, phone and automatic calendar are only read on Android. Automatic calendar
            // is shown off when calendar permission is missing, but the stored setting is left
            // unchanged.
            if (Device.RuntimePlatform == Device.Android)
            {
                IsAndroidPermissionVisible = true;
                permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);
                StoragePermission = (permissionStatus == PermissionStatus.Granted);
                permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Phone);
                PhonePermission = (permissionStatus == PermissionStatus.Granted);
                AutomaticCalendarPermission = CalendarPermission && MOSetting.AutomaticCalendar;
            }
        }

        /// <summary>
        /// When autolog is on, AutologLastUsedBy is cleared. The stored value is copied into the
        /// checkbox only when it differs. The flag must be raised only in that case, because the
        /// setter calls the handler only on a change, and the handler is what lowers the flag. A
        /// flag raised without a change would stay up and swallow the next user toggle.
        /// </summary>
        void SetAutologCheckbox()
        {
            if (MOSetting.Autolog)
            {
                MOSetting.AutologLastUsedBy.Save("");
            }
            var autolog = MOSetting.Autolog;
            if (autolog != IsCheckedAutoLogCheckBox)
            {
                _checkedAutologChangeProgramatic = true;
                IsCheckedAutoLogCheckBox = autolog;
            }
        }

        /// <summary>
        /// For a user change, turning off stores the second API id of LastUsedProduct (empty when
        /// there is none), and turning on clears it; both log analytics. The value is saved and the
        /// flag lowered in either case.
        /// </summary>
        void CheckBoxAutologChange()
        {
            if (!_checkedAutologChangeProgramatic)
            {
                if (!IsCheckedAutoLogCheckBox)
                {
                    MOSetting.AutologLastUsedBy.Save(LastUsedProduct != null ? LastUsedProduct.mSecondApiId : String.Empty);
                    _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia szybki podgląd wyłącz");
                }
                else
                {
                    MOSetting.AutologLastUsedBy.Save("");
                    _analyticsService.TrackAction("Click", "Uprawnienia", "uprawnienia szybki podgląd włącz");
                }
            }
            MOSetting.Autolog.Save(IsCheckedAutoLogCheckBox);
            _checkedAutologChangeProgramatic = false;
        }

        /// <summary>
        /// Same pattern as SetAutologCheckbox: the flag is raised only when the stored value
        /// differs, so the setter's handler lowers it again.
        /// </summary>
        void SetNotificationCheckbox()
        {
            AppSetting isNotifications = MOSetting.Notifications;
            if (isNotifications != bMPSNotificationsCheckBoxIsChecked)
            {
                _checkedNotificationsChangeProgramatic = true;
                bMPSNotificationsCheckBoxIsChecked = isNotifications;
            }
        }

        /// <summary>
        /// Logs first, then returns without action when there is no user, the user is not MOBILE or
        /// is temporary, a request is in flight, or the user record already matches the checkbox.
        /// Turning on fetches the platform advertising ID and builds an Add request only if it is
        /// non-empty. Turning off builds a Remove request only for a stored uploaded ID. Example:
        /// checkbox on, user off, empty ID gives no request, yet the user is still saved as
        /// enabled.
        /// </summary>
        async void CheckBoxAdvertisingChange()
        {
            _analyticsService.TrackAction("Click", "Uprawnienia", IsCheckedAdvertisingCheckBox ? "uprawnienia id reklamowe" : "uprawnienia id reklamowe wyłącz");

            User user = _userManager.ActiveUser;

            if (user == null || user.mUserType != UserType.MOBILE || user.mTemporrary || _apiRequestInProgress || (user.mAdvertisingEnabled == _isCheckedAdvertisingCheckBox))
                return;

            string advertisingId = null;
            ManageDeviceIdBase apiRequest = null;

            if (_isCheckedAdvertisingCheckBox && !user.mAdvertisingEnabled)
            {
                advertisingId = await DependencyService.Get<IPlatformUtils>().GetAdvertisingId();
                if (!String.IsNullOrEmpty(advertisingId))
                {
                    apiRequest = ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType, advertisingId, ManageAction.Add);
                }
            }
            else if (!_isCheckedAdvertisingCheckBox && user.mAdvertisingEnabled && !string.IsNullOrEmpty(user.mUploadedAdvertisingId))
            {
                apiRequest = ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType, user.mUploadedAdvertisingId, ManageAction.Remove);
            }

            await HandleAdvertisingIdApiRequest(apiRequest, user, advertisingId);
        }

        /// <summary>
        /// State is loaded before the base appearing logic, then the base class reloads its data.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            SetCheckboxStatus();
            await base.OnAppearing(navigationInParams);
            await base.ReloadData();
        }

        /// <summary>
        /// Re-reads everything on resume, so permission changes made in system settings while away
        /// show up.
        /// </summary>
        public override void OnAppResume()
        {
            base.OnAppResume();
            SetCheckboxStatus();
        }

        /// <summary>
        /// CheckBoxNotificationsChange runs only on a real change.
        /// </summary>
        public bool bMPSNotificationsCheckBoxIsChecked
        {
            get
            {
                return _MPSNotificationsCheckBoxIsChecked;
            }
            set
            {
                if (SetProperty(ref _MPSNotificationsCheckBoxIsChecked, value))
                {
                    CheckBoxNotificationsChange();
                }
            }
        }

        /// <summary>
        /// On a user switch-off, unregisters the token-timestamp and alert background tasks,
        /// removes shown system notifications and unregisters push when a helper is registered.
        /// Switch-on registers the alert task only for a non-temporary active user, then the token
        /// task and push. The value is saved and the flag lowered in either case.
        /// </summary>
        public void CheckBoxNotificationsChange()
        {
            if (!_checkedNotificationsChangeProgramatic)
            {
                if (!bMPSNotificationsCheckBoxIsChecked)
                {
                    BackgroundTaskHelper.UnregisterCheckingTokenTimestampTask();
                    BackgroundTaskHelper.UnregisterAlertTask();
                    BackgroundTaskHelper.RemoveSystemNotifications();
                    DependencyService.Get<IPushNotificationsHelper>()?.UnregisterForPushNotifications();
                }
                else
                {
                    if (_userManager.ActiveUser != null && !_userManager.ActiveUser.mTemporrary)
                    {
                        BackgroundTaskHelper.RegisterAlertTask();
                    }
                    BackgroundTaskHelper.RegisterCheckingTokenTimestampTask();
                    DependencyService.Get<IPushNotificationsHelper>()?.RegisterForPushNotifications();
                }
                _analyticsService.TrackAction("Click", "Uprawnienia", bMPSNotificationsCheckBoxIsChecked ? "uprawnienia powiadomienia włącz" : "uprawnienia powiadomienia wyłącz");
            }
            MOSetting.Notifications.Save(bMPSNotificationsCheckBoxIsChecked);
            _checkedNotificationsChangeProgramatic = false;
        }

        /// <summary>
        /// Only FIX users have this turned off, in SetCheckboxStatus.
        /// </summary>
        public bool bIsNotificationVisible
        {
            get
            {
                return _IsNotificationVisible;
            }
            set
            {
                SetProperty(ref _IsNotificationVisible, value);
            }
        }


        /// <summary>
        /// Saves before logging, and the log label follows the new value.
        /// </summary>
        void CheckBoxStatisticsChange()
        {
            MOSetting.DataCollecion.Save(IsCheckedStatisticCheckBox);
            _analyticsService.TrackAction("Click", "Uprawnienia", IsCheckedStatisticCheckBox ? "uprawnienia dane statystyczne włącz" : "uprawnienia dane statystyczne wyłącz");
        }

        /// <summary>
        /// Raises the in-flight flag and copies the checkbox choice into the user before the call,
        /// so the record holds the choice even when there is no request or it fails. The uploaded
        /// ID is replaced only on error code 0; after a successful Remove it becomes null, since no
        /// ID was fetched. The user is saved either way, then the flag is lowered.
        /// </summary>
        async Task HandleAdvertisingIdApiRequest(ManageDeviceIdBase apiRequest, User user, string advertisingId)
        {
            _apiRequestInProgress = true;
            user.mAdvertisingEnabled = _isCheckedAdvertisingCheckBox;
            if (apiRequest != null && 0 == ( await _apiInterface.GetData(apiRequest)).ApiDataError.ErrorCode)
            {
                user.mUploadedAdvertisingId = advertisingId;
            }
            await _userManager.SaveUser(user);
            _apiRequestInProgress = false;
        }
    }
}
