/*
 * Drives the account screen that shows the user's avatar and contract details, and offers sharing,
 * the address page and a sales call. Each time the page appears, OnAppearing picks one path: the
 * first-run tutorial, an early exit after an account-code tile, a light ReloadData when returning,
 * or a full load of the saved avatar plus RefreshData. The flags _isFromTutorial and
 * _isFromCropImage are set before leaving for the tutorial or crop page, so that coming back runs
 * the full load and shows the new avatar. A new avatar comes from the camera or gallery and is
 * handed to the crop page by file path. Temporary users cannot change the avatar.
 */
using QuareLix.Controls;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using PCLStorage;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
    /// <summary>
    /// _userId holds the active user's mProductSecondApiId, captured once in the constructor. It
    /// keys the saved avatar file and is passed to the crop page.
    /// </summary>
    public class AvatarViewModel : BaseViewModel
    {
        private string _userId = string.Empty;

        private string _personOfContract;

        private string _tariffTitle;
        private string _endDateOfContract;
        private string _remainingDaysOfContract;

        private string _phone;
        private string _name;

        private bool _isFromTutorial;
        private bool _isFromCropImage;
        private bool _isAssentsVisible = true;
        private bool _isCaseVisible = true;
        private bool _isOrderVisible = true;
        private bool _isTariffVisible = true;
        private bool _isHeaderVisible = true;
        private bool _isCameraIconVisible = true;
        private bool _personOfContractIsVisible;
        private bool _endDateOfContractIsVisible;

        private bool _isContentLoaded;

        /// <summary>
        /// Backs IsCameraImageVisible, not a property of its own name.
        /// </summary>
        private bool _hasCameraImage = false;
        private ImageSource _bigUserImage;

        /// <summary>
        /// Shown after the avatar file is deleted.
        /// </summary>
        private const string DEFAULT_AVATAR_IMAGE = "avatar_generic.png";

        public AvatarViewModel()
        {
            ShareCommand = new Command(async() => await ShareApp());
            SelectImageCommand = new Command(async() => await SelectImageForAvatar());

            OpenAddressCommand = new Command(async() => await OpenAdress());
            ClickToCallSalesCommand = new Command(async() => await CallInternal());

            NavAvatarButtonIsVisible = false;
            // Read once, so a change of active user later does not update the avatar key.
            _userId = _userManager.ActiveUser.mProductSecondApiId;

            // Hides the camera icon for temporary users; SelectImageForAvatar also returns early
            // for them, so the icon is not the only guard.
            IsCameraIconVisible = !_userManager.ActiveUser.mTemporrary;
        }

        #region bindings

        public string TariffTitle
        {
            get { return _tariffTitle; }
            // TrimStart().TrimEnd() strips both ends, and the ?. leaves null as null. For example,
            // "  Basic  " is stored as "Basic". Phone, Name and PersonOfContract apply the same
            // rule.
            set { SetProperty(ref _tariffTitle, value?.TrimStart().TrimEnd()); }
        }

        public bool PersonOfContractIsVisible
        {
            get { return _personOfContractIsVisible; }
            set { SetProperty(ref _personOfContractIsVisible, value); }
        }

        public string PersonOfContract
        {
            get { return _personOfContract; }
            set { SetProperty(ref _personOfContract, value?.TrimStart().TrimEnd()); }
        }

        public bool EndDateOfContractIsVisible
        {
            get { return _endDateOfContractIsVisible; }
            set { SetProperty(ref _endDateOfContractIsVisible, value); }
        }

        public ImageSource BigUserImage
        {
            get { return _bigUserImage; }
            set { SetProperty(ref _bigUserImage, value); }
        }

        public string EndDateOfContract
        {
            get { return _endDateOfContract; }
            set { SetProperty(ref _endDateOfContract, value); }
        }

        public string RemainingDaysOfContract
        {
            get { return _remainingDaysOfContract; }
            set { SetProperty(ref _remainingDaysOfContract, value); }
        }

        public string Phone
        {
            get { return _phone; }
            set { SetProperty(ref _phone, value?.TrimStart().TrimEnd()); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value?.TrimStart().TrimEnd()); }
        }

        public bool IsAssentsVisible
        {
            get { return _isAssentsVisible; }
            set { SetProperty(ref _isAssentsVisible, value); }
        }

        public bool IsCaseVisible
        {
            get { return _isCaseVisible; }
            set { SetProperty(ref _isCaseVisible, value); }
        }

        public bool IsOrderVisible
        {
            get { return _isOrderVisible; }
            set { SetProperty(ref _isOrderVisible, value); }
        }

        public bool IsTariffVisible
        {
            get { return _isTariffVisible; }
            set { SetProperty(ref _isTariffVisible, value); }
        }

        public bool IsHeaderVisible
        {
            get { return _isHeaderVisible; }
            set { SetProperty(ref _isHeaderVisible, value); }
        }

        public bool IsCameraIconVisible
        {
            get { return _isCameraIconVisible; }
            set { SetProperty(ref _isCameraIconVisible, value); }
        }

        public bool IsCameraImageVisible
        {
            get { return _hasCameraImage; }
            set { SetProperty(ref _hasCameraImage, value); }
        }

        /// <summary>
        /// Combines two states. _isContentLoaded is a plain field that raises no change event, so
        /// the code sets it and then calls ChangeViewProgressState, whose override notifies this
        /// property.
        /// </summary>
        public bool IsContentVisible
        {
            get
            {
                return _isContentLoaded && !ProgressVisibility;
            }
        }

        public ICommand ShareCommand { get; protected set; }
        public ICommand OpenCaseCommand { get; protected set; }
        public ICommand OpenOrderCommand { get; protected set; }
        public ICommand PickImageCommand { get; protected set; }
        public ICommand OpenAssentsCommand { get; protected set; }
        public ICommand OpenDetailsCommand { get; protected set; }
        public ICommand SelectImageCommand { get; protected set; }
        public ICommand OpenAddressCommand { get; protected set; }
        public ICommand ClickToCallSalesCommand { get; protected set; }
        #endregion

        #region navigation
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // On first run the flag is saved as false before navigating, so the tutorial opens
            // only once. _isFromTutorial makes the next appearance, which comes back from the
            // tutorial, run the full load instead of the reload branch.
            if (MOSetting.FirstRunAvatar)
            {
                MOSetting.FirstRunAvatar.Save(false);
                _isFromTutorial = true;
                await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(TutorialType.AVATAR), isAnimated: true);
                return;
            }

            // Appearing after an account-code tile is a one-shot skip: the flag is cleared and
            // nothing is reloaded. SetAccountCode marks the content as loaded instead.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            // A plain return from another page only reloads data. A return from the tutorial or
            // crop page falls through, because the avatar may have changed.
            if (IsBack && !_isFromTutorial && !_isFromCropImage)
            {
                _isContentLoaded = true;
                await ReloadData();
                return;
            }
            // Both flags are cleared here, so only the first appearance after the tutorial or crop
            // page takes the full path.
            _isFromTutorial = false;
            _isFromCropImage = false;

            // If no saved file exists, BigUserImage keeps its current value, which is null on
            // first load.
            IFile avatar = await HelperMethods.GetSavedAvatarFile(_userId);
            if (avatar != null)
            {
                Stream fileStream = await avatar.OpenAsync(PCLStorage.FileAccess.Read);
                // The stream opened above is captured by the lambda, so ImageSource reads the same
                // open stream.
                BigUserImage = ImageSource.FromStream(() => fileStream);
            }

            // The loader runs first and only then is the content marked loaded, so
            // IsContentVisible becomes true after the data is present.
            await RefreshData(null);

            _isContentLoaded = true;
            ChangeViewProgressState(false);
        }

        public override void ChangeViewProgressState(bool isInProgress)
        {
            base.ChangeViewProgressState(isInProgress);
            // Raised on every progress change because IsContentVisible depends on
            // ProgressVisibility.
            OnPropertyChanged(nameof(IsContentVisible));
        }

        public override async Task SetAccountCode(string code)
        {
            await base.SetAccountCode(code);
            _isContentLoaded = true;
            ChangeViewProgressState(false);
        }

        protected override NavBarMenuButtonType RequestedButtonType()
        {
            return NavBarMenuButtonType.Cancel;
        }


        private async Task ShareApp()
        {
            // Shares the localized app name as the title and the configured share URL as the text
            // through the platform share sheet.
            await CrossShare.Current.Share(new ShareMessage
            {
                Title = WordingExtension.Value(Str.vAppNameBoxText),
                Text = GlobalSettings.ShareMOUrl
            });
        }

        private async Task OpenAdress()
        {
            await NavigationService.NavigateAsync<MOAddressPage>(isAnimated: true);
            // The analytics event is recorded after the navigation call returns.
            _analyticsService.TrackAction("Click", "Twoje konto", "twoje konto adres");
        }

        #endregion

        #region avatar

        private async Task SelectImageForAvatar()
        {
            if(_userManager.ActiveUser.mTemporrary)
            {
                return;
            }

            // When a saved avatar exists, the dialog has a third button, labeled by
            // DeleteImagePopUpButton, that deletes it. Otherwise only gallery and camera are
            // offered.
            bool userHasImage = await HelperMethods.AvatarFileExist(_userId);
            if (userHasImage)
            {
                await DisplayAlertThreeButtons(
                WordingExtension.Value(Str.POPUP_ADD_IMAGE_DESCRIPTION),
                WordingExtension.Value(Str.POPUP_ADD_IMAGE_FROM_CAMERA),
                WordingExtension.Value(Str.POPUP_ADD_IMAGE_FROM_GALLERY),
                async () => await PickPhotoFromGallery(),
                async () => await PickPhotoFromCamera(),
                async () => await DeleteAvatarFile(),
                WordingExtension.Value(Str.POPUP_ADD_IMAGE_TITTLE),
                () => { },
                () => { },
                WordingExtension.Value(Str.DeleteImagePopUpButton));
            }
            else
            {
                await DisplayAlertTwoButtons(
                    WordingExtension.Value(Str.POPUP_ADD_IMAGE_DESCRIPTION),
                    WordingExtension.Value(Str.POPUP_ADD_IMAGE_FROM_GALLERY),
                    WordingExtension.Value(Str.POPUP_ADD_IMAGE_FROM_CAMERA),
                    async () => await PickPhotoFromGallery(),
                    async () => await PickPhotoFromCamera(),
                    WordingExtension.Value(Str.POPUP_ADD_IMAGE_TITTLE),
                    () => { },
                    () => { },
                    true);
            }
        }

        private async Task PickPhotoFromCamera()
        {
            await Task.Delay(500);
            await CrossMedia.Current.Initialize();

            // Both camera and storage permission are needed. If either is refused, the user gets
            // an alert whose button opens the app settings, and no photo is taken.
            if (!await Common.CheckAndRequestPermissions(Permission.Camera, Permission.Storage))
            {
                await DisplayAlert(
                    WordingExtension.Value(Str.PermissionsCameraAccessRequired),
                    WordingExtension.Value(Str.INFORMATION_TITLE),
                    WordingExtension.Value(Str.GoToAppSettings),
                    buttonAction: () => CrossPermissions.Current.OpenAppSettings());
                return;
            }

            // The photo is taken with the front camera, scaled to 50 percent, JPEG quality 75,
            // capped at 2000 pixels on the longer side, and kept out of the album.
            MediaFile avatarFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                Directory = "Pictures",
                SaveToAlbum = false,
                CompressionQuality = 75,
                CustomPhotoSize = 50,
                PhotoSize = PhotoSize.Custom,
                MaxWidthHeight = 2000,
                DefaultCamera = CameraDevice.Front,
            });

            // A null result means the user cancelled the camera, so nothing changes.
            if (avatarFile == null)
            {
                return;
            }

            // The path is copied before Dispose so the crop page can still open the file from disk
            // once the MediaFile is released.
            string avatarImagePath = avatarFile.Path;
            avatarFile.Dispose();

            // Set before navigating, so the next OnAppearing reloads the avatar instead of taking
            // the reload-only branch.
            _isFromCropImage = true;
            await NavigationService.NavigateAsync<AvatarCropImagePage>(new AvatarCropImageBundle(_userId, avatarImagePath), isAnimated: true);
        }

        private async Task PickPhotoFromGallery()
        {
            await Task.Delay(500);
            await CrossMedia.Current.Initialize();

            if (!await Common.CheckAndRequestPermissions(Permission.Photos, Permission.Storage))
            {
                await DisplayAlert(
                    WordingExtension.Value(Str.PermissionsPhotosAccessRequired),
                    WordingExtension.Value(Str.INFORMATION_TITLE),
                    WordingExtension.Value(Str.GoToAppSettings),
                    buttonAction: () => CrossPermissions.Current.OpenAppSettings());
                return;
            }

            // If the device cannot pick photos, this returns silently with no message.
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                return;
            }

            // Gallery images are requested at Medium size, unlike the custom 50 percent used for
            // the camera.
            MediaFile avatarFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
            {
                PhotoSize = PhotoSize.Medium,
            });

            if (avatarFile == null)
            {
                return;
            }

            string avatarImagePath = avatarFile.Path;
            avatarFile.Dispose();

            _isFromCropImage = true;
            await NavigationService.NavigateAsync<AvatarCropImagePage>(new AvatarCropImageBundle(_userId, avatarImagePath), isAnimated: true);
        }

        private async Task DeleteAvatarFile()
        {
            IFile avatarFile = await HelperMethods.GetSavedAvatarFile(_userId);
            if (avatarFile != null)
            {
                await avatarFile.DeleteAsync();
            }
            // The default image is set even when no file existed, so the view always ends up on
            // the generic avatar.
            BigUserImage = ImageSource.FromFile(DEFAULT_AVATAR_IMAGE);
        }
        
        #endregion

        #region contact

        private async Task CallInternal()
        {
            // Warns that the call may be charged. Only the confirming button dials the number from
            // the HODOfferCallNumber wording, through the platform IDialer service.
            await DisplayAlertTwoButtons(
                WordingExtension.Value(Str.PaidCallWarning),
                WordingExtension.Value(Str.OK),
                WordingExtension.Value(Str.CANCEL),
                () => DependencyService.Get<IDialer>().Dial(WordingExtension.Value(Str.HODOfferCallNumber)));
        }

        #endregion
    }
}
