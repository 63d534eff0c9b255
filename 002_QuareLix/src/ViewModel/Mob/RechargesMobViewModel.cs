/*
 * View model for the mobile recharge screen. It lists stored recharge recipients from the local
 * database, filtered by whether the user's contract is prepaid, and offers commands to start a new
 * recharge, open the history, or open the camera scanning page. OnAppearing decides on each
 * appearance whether to show the tutorial, return early, or call ReloadData. ReloadData rebuilds
 * Entries, renames stored users from the contact book when Contacts permission is granted, and
 * then toggles the progress state so that IsContentVisible turns true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Model;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;
using QuareLix.View.Mob;
using Plugin.Settings.Abstractions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    public class RechargesMobViewModel : PermissionGuardedViewModel
    {
        private const int OCR_MIN_IOS_VERSION = 11;

        #region ICommand

        public ICommand RechargeCommand { get; protected set; }
        public ICommand OcrCommand { get; protected set; }
        public ICommand ShowRechargeHistoryPageCommand { get; protected set; }
        public ICommand MenuItemRechargeCommand { get; protected set; }

        #endregion ICommand

        #region Fields

        private ObservableCollection<RechargeListItem> _entries = new ObservableCollection<RechargeListItem>();
        private bool _rechargeUserListVisibility;
        private bool _isPrepaid = false;
        private string _myNumber = string.Empty;
        private List<RechargeUser> _storedUsersList = new List<RechargeUser>();
        private bool _isContentLoaded = false;
        private bool _isOCRAvailable = false;
        private MobileContractType _contractType;

        #endregion Fields

        /// <summary>
        /// This is a computed property with no backing change notification, so every change to
        /// _isContentLoaded or the progress state is followed by an explicit
        /// OnPropertyChanged(nameof(IsContentVisible)).
        /// </summary>
        public bool IsContentVisible => _isContentLoaded && !ProgressVisibility;

        public ObservableCollection<RechargeListItem> Entries
        {
            get => _entries;
            set => SetProperty(ref _entries, value);
        }

        public bool IsRechargeUserListVisibility
        {
            get => _rechargeUserListVisibility;
            set => SetProperty(ref _rechargeUserListVisibility, value);
        }

        public bool IsPrepaid
        {
            get => _isPrepaid;
            set => SetProperty(ref _isPrepaid, value);
        }

        public string MyNumber
        {
            get => _myNumber;
            set => SetProperty(ref _myNumber, value);
        }

        public bool IsOCRAvailable
        {
            get => _isOCRAvailable;
            private set => SetProperty(ref _isOCRAvailable, value);
        }

        public string ImageSource
        {
            get
            {
                return "https://banners.example/binaries/o/mc/baner_doladowania.jpg";
            }
        }

        /// <summary>
        /// IsPrepaid is fixed here from the user manager, and Contacts permission is marked as
        /// required only for prepaid users. Commands must be created before the view binds to them.
        /// </summary>
        public RechargesMobViewModel() : base(Permission.Contacts)
        {
            _defaultPageTag = GlobalSettings.RECHARGE_USER_TAG;
            IsActuallyMainViewModel = true;
            IsPrepaid = _userManager.GetMobileContractType() == MobileContractType.Prepaid;
            PermissionsRequired = IsPrepaid;
            IsOCRAvailable = CheckIsOCRAvailable();
            InitializeCommands();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // The flag is saved as false before navigating, so the tutorial appears only once.
            // That appearance does not load any data.
            if ((bool)MOSetting.FirstRunRecharge)
            {
                MOSetting.FirstRunRecharge.Save(false);
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.RECHARGE));
                return;
            }

            // Returning from the account code tile only resets the flag. The list is not reloaded.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                await Task.Delay(50);
                return;
            }

            // When navigating back, the list is reloaded without re-reading MyNumber or the
            // contract type and without the page redirect check.
            if (IsBack)
            {
                ChangeViewProgressState(true);
                OnPropertyChanged(nameof(IsContentVisible));
                await ReloadData();
                return;
            }

            // MyNumber becomes empty when LastUsedProduct.mSecondApiId is null or empty, so later
            // comparisons never see null.
            MyNumber = string.IsNullOrEmpty(LastUsedProduct.mSecondApiId) ? string.Empty : LastUsedProduct.mSecondApiId;
            _contractType = _userManager.GetMobileContractType();

            // A true result means the view model has gone to another page, so nothing is loaded
            // here.
            if (await CheckIfGoToCorrectPage())
            {
                return;
            }

            CheckShowAutoLogInfo();
            ChangeViewProgressState(true);
            OnPropertyChanged(nameof(IsContentVisible));
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // A new collection is assigned through the setter, so the bound list is replaced
            // rather than cleared item by item.
            Entries = new ObservableCollection<RechargeListItem>();
            _storedUsersList = await _dataBase.ReadTable<RechargeUser>();

            // Prepaid users keep only Prepaid records. All other users keep every record that is
            // not Prepaid, including Unknown.
            if (IsPrepaid)
            {
                _storedUsersList = _storedUsersList.Where(item => item.mUserType == MobileContractType.Prepaid).ToList();
            }
            else
            {
                _storedUsersList = _storedUsersList.Where(item => item.mUserType != MobileContractType.Prepaid).ToList();
            }

            var platformUtils = DependencyService.Get<IPlatformUtils>();

            // The prepaid list always starts with a default entry built from LastUsedProduct. A
            // photo is requested by number only when permission is granted; otherwise null is
            // passed.
            if (IsPrepaid)
            {
                var user = QuareLix.DataModel.UserLayer.RechargeUser.GetPrepaidDefaultUser(LastUsedProduct);
                Entries.Add(new RechargeListItem(() => OnRechargeEntryTapped(user)) { User = user, UserPhoto = await platformUtils.GetUserPictureAsync(_isPermissionsGranted ? user.mUserNumber : null) });
            }

            // Non-prepaid users are asked for permission only when at least one stored user
            // exists. This happens before the loop reads _isPermissionsGranted.
            if (!IsPrepaid && _storedUsersList.Any())
            {
                await RequestPermissionManually();
            }

            // For prepaid users with a known own number, a stored user with that exact number is
            // skipped, because the list already begins with the entry built from the same
            // LastUsedProduct.
            bool excludeMyNumber = IsPrepaid && !string.IsNullOrEmpty(MyNumber);

            foreach (var user in _storedUsersList)
            {
                if (excludeMyNumber && MyNumber.Equals(user.mUserNumber))
                {
                    continue;
                }

                if (_isPermissionsGranted)
                {
                    // band-aid on a problem that occurs if a user denies contacts acces at the first app start and choses to allow access later
                    if (string.IsNullOrEmpty(user.mUserName) || (!string.IsNullOrEmpty(user.mUserName) && user.mUserName != user.mUserNumber))
                    {
                        // A name is looked up only for users whose name is empty or differs from
                        // their number. The name is overwritten and saved only when the contact
                        // has a display name that is not just the number. Any failure is logged
                        // and the entry is still added with its old name.
                        try
                        {
                            var contactName = await DependencyService.Get<IContactManager>().GetContactNameByPhone(user.mUserNumber);
                            if (!string.IsNullOrEmpty(contactName?.DisplayName) && contactName.DisplayName != contactName.Number)
                            {
                                user.mUserName = contactName.DisplayName;
                                await _dataBase.SaveChangesInTable(user);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.e(this, "Error while using contact book", ex);
                        }
                    }
                }

                // The foreach variable is a fresh copy on each iteration, so each item's tap
                // action opens its own user.
                Entries.Add(new RechargeListItem(() => OnRechargeEntryTapped(user)) { User = user, UserPhoto = await platformUtils.GetUserPictureAsync(_isPermissionsGranted ? user.mUserNumber : null) });
            }

            // The list section is shown only when at least one entry exists. For prepaid users the
            // default entry alone is enough.
            IsRechargeUserListVisibility = Entries.Count != 0;
            _isContentLoaded = true;
            // Alerts and the survey are awaited before the progress indicator is hidden.
            await CheckAlertsAsync();
            await ShowSurvey();
            ChangeViewProgressState(false);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        private void InitializeCommands()
        {
            RechargeCommand = new Command(Recharge);
            ShowRechargeHistoryPageCommand = new Command(RechargeHistory);
            OcrCommand = new Command(GoToOCR);
        }

        private void OnRechargeEntryTapped(RechargeUser user)
        {
            // We don't disable the tap on Entry, beacause this would most probably result in too liberal usage of 'IsDisabled' property
            RechargeUser(user);            
        }

        /// <summary>
        /// Camera permission is checked or requested first. If granted, an info alert opens
        /// OCRContentPage from its button and tracks the click. If denied, the alert's single
        /// button opens the phone settings instead.
        /// </summary>
        private async void GoToOCR()
        {
            if (await Common.CheckAndRequestPermissions(Permission.Camera))
            {
                await DisplayAlert(WordingExtension.Value(Str.PageRechargesPopUpText),
                    buttonAction: async () =>
                    {
                        await NavigationService.NavigateAsync<OCRContentPage>(null);
                        _analyticsService.TrackAction("Click", "Usługi", "doładowania skanuj");
                    });
            }
            else
            {
                await DisplayAlert(WordingExtension.Value(Str.PageRechargeOcrPopUpCammeraRequired),
                                buttonAction: () =>
                                {
                                    DependencyService.Get<IPlatformUtils>().ShowPhoneSettings();
                                },
                                oneButton: WordingExtension.Value(Str.LabelGoToSettings));
            }
        }

        private async void RechargeUser(RechargeUser user)
        {
            _analyticsService.TrackAction("Click", "Usługi", "doładowania szablon");
            // A template recharge passes the stored user with an Unknown contract type. A new
            // recharge, in contrast, passes no user and the contract type read in OnAppearing.
            await NavigationService.NavigateAsync<RechargeUserAccountChargeMobPage>(new RechargeBundle(user, MobileContractType.Unknown));
        }

        private async void Recharge()
        {
            // _contractType is set only on a non-back, non-redirect OnAppearing path. Until then
            // it holds the enum's default value.
            await NavigationService.NavigateAsync<RechargeUserAccountChargeMobPage>(new RechargeBundle(null, _contractType));
            _analyticsService.TrackAction("Click", "Doładowania", "doładowania nowe");
        }

        private async void RechargeHistory()
        {
            await NavigationService.NavigateAsync<RechargeUserHistoryMobPage>(null);
            _analyticsService.TrackAction("Click", "Doładowania", "doładowania historia");
        }

        /// <summary>
        /// Scanning is offered only on Android. iOS and every other platform get false.
        /// </summary>
        private bool CheckIsOCRAvailable()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return true;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                return false;
            }
            return false;
        }
    }
}
