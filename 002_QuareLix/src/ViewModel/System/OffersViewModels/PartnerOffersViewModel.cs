/*
 * Drives the partner offers list. It loads offer data through _apiInterface, turns each partner
 * offer into an OfferTile marked saved or not against the local offers table, and publishes the
 * tiles through OffersList. On a fresh appearance, RefreshData calls ReloadData. If the data is
 * missing or a 404, ReloadData builds the list at once; otherwise it first asks the geolocator for
 * a position so that location-bound offers can be filtered by distance. The CanUseGps setter,
 * ChangeGpsOdeStatus, TurnOffGpsOde and CheckGpsTurnOnInSystem call one another, and two flag
 * fields keep those calls from looping.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys.MOPages;
using QuareLix.View.Sys.OffersPages;
using Plugin.DeviceInfo;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Settings.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.Tiles;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class PartnerOffersViewModel : BaseViewModel
    {
        /// <summary>
        /// Callback run on iOS after ReloadOtherData has appended the tiles one by one into the
        /// existing collection.
        /// </summary>
        public global::System.Action ScrollForIOS { get; set; }

        /// <summary>
        /// When true, the avatar button is hidden on first appearance, the SrodyZOrange tile is not
        /// added, and grouped offers pass this flag into their bundle.
        /// </summary>
        public bool IsProspectUser { get; set; }

        public ObservableCollection<OfferTile> OffersList
        {
            get
            {
                return _offersList;
            }
            set
            {
                SetProperty(ref _offersList, value);
            }
        }

        private bool _canUseGps;
        public bool NoDataVisibility
        {
            get
            {
                return _NoDataVisibility;
            }
            set
            {
                SetProperty(ref _NoDataVisibility, value);
            }
        }
        public bool CanUseGps
        {
            get
            {
                return _canUseGps;

            }
            set
            {
                // ChangeGpsOdeStatus runs only when SetProperty reports a real change, so
                // assigning the current value again does nothing. ChangeGpsOdeStatus in turn may
                // set this property, which is why the two flags guard the cycle.
                if (SetProperty(ref _canUseGps, value))
                {

                    ChangeGpsOdeStatus(_canUseGps);
                }
            }
        }

        protected override bool HasFabInternal => false;

        public ICommand GoToRememberCommand { get; protected set; }

        /// <summary>
        /// Cleared by TurnOffGpsOde around its own CanUseGps = false, so the setter's
        /// ChangeGpsOdeStatus(false) call does not re-enter TurnOffGpsOde.
        /// </summary>
        private bool _canTurnOffGPS = true;
        private bool _NoDataVisibility;
        private ObservableCollection<OfferTile> _offersList = new ObservableCollection<OfferTile>();

        /// <summary>
        /// Set by CheckGpsTurnOnInSystem just before it switches CanUseGps from false to true
        /// itself. The setter's ChangeGpsOdeStatus(true) call then consumes the flag and returns,
        /// instead of starting a second GPS check with a dialog.
        /// </summary>
        bool _checkedGpsChangeProgramatic;

        /// <summary>
        /// Last device position, or null when none could be read; while null, CanShowOffer lets
        /// every offer through.
        /// </summary>
        Geocoordinate _geocoordinate;

        public PartnerOffersViewModel()
        {
            _defaultPageTag = GlobalSettings.OFFER_TAG;

            // Opens the saved offers page.
            GoToRememberCommand = new Command(async () =>
            {
                await NavigationService.NavigateAsync<SavedOffersPage>();
            });
        }

        /// <summary>
        /// Toggles the saved state of a tile: a saved tile is removed from the database, an unsaved
        /// one is stored.
        /// </summary>
        internal async void OfferSaveIsChangedOnTapped(OfferTile offerTile)
        {
            if (offerTile.IsSaved)
            {
                await RemoveOffer(offerTile);
            }
            else
            {
                await SaveOffer(offerTile);
            }
        }

        /// <summary>
        /// Stores the offer object behind the tile in the local table, then flips the tile to saved
        /// and shows a confirmation.
        /// </summary>
        internal async Task SaveOffer(OfferTile offerTile)
        {
            AppObjectOfferProduct cloudOffer = offerTile.SourceObject as AppObjectOfferProduct;
            await _dataBase.SaveNewInTable(cloudOffer);
            offerTile.IsSaved = true;
            await DisplayAlert(WordingExtension.Value(Str.ODPSavedOffer));
        }

        private ImageSource GetImageSource(string offerBanner)
        {
            ImageSource source = null;

            if (!string.IsNullOrEmpty(offerBanner))
            {
                var lowerBanner = offerBanner;
                if (lowerBanner.StartsWith("http://") || lowerBanner.StartsWith("https://") || lowerBanner.StartsWith("www."))
                {
                    source = ImageSource.FromUri(new Uri(lowerBanner, UriKind.Absolute));
                }
                else
                {
                    if (lowerBanner.EndsWith(".png"))
                    {
                        return lowerBanner;
                    }
                    else
                    {
                        try
                        {
                            source = ImageSource.FromStream(() =>
                            {
                                try
                                {
                                    return new MemoryStream(Convert.FromBase64String(lowerBanner));
                                }
                                catch (Exception e)
                                {
                                    Log.e(null, "Error while creating BitmapImage from Base64 string2.", e, "GetImageSource", "D:\\jenkins-agent\\workspace\\TELVONEX\\QuareLix.App\\QuareLix\\QuareLix\\QuareLix\\ViewModel\\System\\OffersViewModels\\PartnerOffersViewModel.cs");
                                }
                                return null;
                            });
                        }
                        catch (Exception e)
                        {
                            Log.e(null, "Error while creating BitmapImage from Base64 string.", e, "GetImageSource", "D:\\jenkins-agent\\workspace\\TELVONEX\\QuareLix.App\\QuareLix\\QuareLix\\QuareLix\\ViewModel\\System\\OffersViewModels\\PartnerOffersViewModel.cs");
                        }
                    }
                }

            }
            return source;
        }

        internal async Task RemoveOffer(OfferTile offerTile)
        {
            AppObjectOfferProduct localOffer = offerTile.SourceObject as AppObjectOfferProduct;

            // Vouchers are linked to the offer through OfferLocalId equal to the offer's local
            // mId. They are removed before the offer row itself.
            var associateCodes = await _dataBase.ReadTable<AppObjectOfferVoucher>();

            if (associateCodes != null)
            {
                associateCodes = associateCodes.Where(x => x.OfferLocalId == localOffer.mId).ToList();

                if (associateCodes != null)
                    await _dataBase.Remove(associateCodes);
            }

            await _dataBase.Remove(localOffer);
            offerTile.IsSaved = false;
            await DisplayAlert(WordingExtension.Value(Str.ODPRemovedOffer), null, null, null);
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // When coming back from another page, the existing tiles are kept and only their saved
            // flags are refreshed, since the user may have saved or removed offers elsewhere.
            if (IsBack)
            {
                await CheckOfferIsSavedStatus();
            }
            else
            {
                if (IsProspectUser)
                {
                    NavAvatarButtonIsVisible = false;
                }
                await RefreshData();
            }
        }

        /// <summary>
        /// The incoming isOffer and code arguments are ignored; the base handler is always called
        /// with isOffer true and the default code.
        /// </summary>
        internal override async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            await base.OnFabItem4Pressed(true);
        }

        /// <summary>
        /// As with item 4, isOffer is always forced to true.
        /// </summary>
        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        /// <summary>
        /// Re-reads the saved offers table and sets each tile's IsSaved by matching OfferId alone.
        /// This differs from AddOfferTile, which matches the SrodyZOrange tile by its decrypted
        /// identifier.
        /// </summary>
        private async Task CheckOfferIsSavedStatus()
        {
            var searchEnumerable = await _dataBase.ReadTable<AppObjectOfferProduct>();
            foreach (var item in OffersList ?? Enumerable.Empty<OfferTile>())
            {
                var first = searchEnumerable.FirstOrDefault(x => x.OfferId == item.OfferId);
                if (first != null)
                {
                    item.IsSaved = true;
                }
                else
                {
                    item.IsSaved = false;
                }

            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // The progress indicator shown here is hidden at the end of ReloadOtherData.
            ChangeViewProgressState(true);
            await ReloadData();
        }

        internal async void ChangeGpsOdeStatus(bool gpsStatus)
        {
            // The list is emptied before either branch, so the view shows nothing until
            // ReloadOtherData fills it again.
            OffersList = new ObservableCollection<OfferTile>();
            if (!gpsStatus)
            {
                if(_canTurnOffGPS)
                    TurnOffGpsOde();
            }
            else
            {
                // A programmatic switch-on from CheckGpsTurnOnInSystem lands here; the flag is
                // reset and the reload is left to that caller.
                if (_checkedGpsChangeProgramatic)
                {
                    _checkedGpsChangeProgramatic = !_checkedGpsChangeProgramatic;
                    return;
                }

                // Already true at this point, so this assignment does not fire the setter again.
                // The user-driven path then checks the position with the settings dialog enabled.
                CanUseGps = true;
                ChangeViewProgressState(true);
                await CheckGpsTurnOnInApp();
            }
        }

        void AddSrodyZOrange(List<OfferTile> groupPartner, List<AppObjectOfferProduct> savedOffers)
        {
            // The synthetic tile gets OfferId -1 and the local SrodyZOrangeBanner.png banner. It
            // also gets an SZOIdentifier made by encrypting the current product's mSecondApiId,
            // which AddOfferTile later decrypts to detect a saved copy.
            if (MOSetting.SzoFromConfiguration)
            {
                AppObjectOfferProduct SZOObj = new AppObjectOfferProduct()
                {
                    mOfferBannerType = "URL",
                    mOfferBanner = "SrodyZOrangeBanner.png",
                    OfferInfo = Str.SZOODescription.Value(),
                    OfferName = Str.SZOOTitle.Value(),
                    mIsSrodaZOrange = true,
                    mIsVoucher = true,
                    mIsOrange = false,
                    OfferId = -1,
                    OfferDetails1 = Str.SZOODetails.Value(),
                    SZOIdentifier = LastUsedProduct.mSecondApiId.EncryptString()
                };

                AddOfferTile(groupPartner, SZOObj, savedOffers);
            }
        }

        void AddOfferTile(List<OfferTile> group, AppObjectOfferProduct offer, List<AppObjectOfferProduct> savedOffers)
        {
            OfferTile tile = new OfferTile()
            {
                OfferId = offer.OfferId,
                Title = offer.OfferName,
                Desc = offer.OfferInfo,
                ImageSource = offer.mOfferBanner,
                ImageId = offer.OfferImageIdForCaching,
                OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate),
                SourceObject = offer
            };
            // Only retention offers get the honorific text from GetAddresses.
            if (offer.Type == OfferType.RetentionOffer)
            {
                tile.RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface, false);
            }


            // The SrodyZOrange tile counts as saved only for an active API_1_101 user who has a
            // saved SrodyZOrange offer whose decrypted identifier equals the current mSecondApiId.
            // Every other tile is saved when any stored offer has the same OfferId.
            if (offer.mIsSrodaZOrange)
            {
                var szoId = LastUsedProduct.mSecondApiId;
                if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount &&
                    _userManager.ActiveUser.mLoginType == LoginType.API_1_101 &&
                    savedOffers.FirstOrDefault(x => x.mIsSrodaZOrange && x.SZOIdentifier.DecryptString() == szoId) != null)
                {
                    tile.IsSaved = true;
                }
            }
            else if (savedOffers.FirstOrDefault(x => x.OfferId == offer.OfferId) != null)
            {
                tile.IsSaved = true;
            }
            group.Add(tile);
        }

        /// <summary>
        /// An offer with no geolocation areas, or any offer while no device position is known, is
        /// shown. Otherwise the offer is shown only if the device lies strictly inside the radius r
        /// of at least one area. Each area's x is passed as latitude and y as longitude, and the
        /// distance is in meters.
        /// </summary>
        private bool CanShowOffer(AppObjectRootOfferGeolocation geolocation)
        {
            if (geolocation == null || geolocation.geolocation == null || !geolocation.geolocation.Any() || _geocoordinate == null)
                return true;

            foreach (AppObjectOfferGeolocation item in geolocation.geolocation)
            {
                var distance = DistanceTo(_geocoordinate.Latitude, _geocoordinate.Longitude, item.x, item.y);
                if (distance < item.r)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Great-circle distance by the spherical law of cosines. The angle is converted to
        /// degrees, then to statute miles (60 nautical miles per degree × 1.1515), then to meters
        /// (× 1609.344). Example: (0,0) to (1,0) gives 1 degree → 69.09 miles → about 111,190 m.
        /// </summary>
        public static double DistanceTo(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double radLatitude1 = Math.PI * latitude1 / 180.0;
            double radLatitude2 = Math.PI * latitude2 / 180.0;
            double theta = longitude1 - longitude2;
            double radTheta = Math.PI * theta / 180.0;
            double dist = Math.Acos(Math.Sin(radLatitude1) * Math.Sin(radLatitude2) + Math.Cos(radLatitude1) * Math.Cos(radLatitude2) * Math.Cos(radTheta));
            dist *= 180 / Math.PI;
            dist *= 60 * 1.1515;
            dist *= 1609.344;
            return dist;
        }

        public async Task ReloadOtherData()
        {
            NoDataVisibility = false;

            OffersList = new ObservableCollection<OfferTile>();
            // Reads the data through the same LoadData call as ReloadData, so both see the same
            // root object.
            ApiOdeRootObject mainOfferItems = (ApiOdeRootObject)_apiInterface.LoadData<ApiOdeRootObject>();
            List<OfferTile> parnersOffer = new List<OfferTile>();

            var savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            // The SrodyZOrange tile goes in first, ahead of the partner offers, and only for an
            // active API_1_101 account that is not a prospect.
            if (_userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount && _userManager.ActiveUser.mLoginType == LoginType.API_1_101 && !IsProspectUser)
            {
                AddSrodyZOrange(parnersOffer, savedOffers);
            }

            if (mainOfferItems != null && mainOfferItems.partnerOfferList != null && mainOfferItems.PartnerList != null)
            {
                // Offers are taken in descending mPriority order, and tiles keep that order. The
                // null check above tests partnerOfferList, while the loop reads PartnerList.
                foreach (AppObjectOfferProduct obj in mainOfferItems.PartnerList.ToList().OrderByDescending(x => x.mPriority).ToList())

                {
                    // With GPS on, location-bound offers near the device are shown as well; with
                    // GPS off, only offers without any geolocation areas are shown.
                    if (CanUseGps)
                    {

                        if (CanShowOffer(obj.Geolocation))
                            AddOfferTile(parnersOffer, obj, savedOffers);
                    }
                    else
                    if (obj.Geolocation == null || obj.Geolocation.geolocation == null || !obj.Geolocation.geolocation.Any())
                        AddOfferTile(parnersOffer, obj, savedOffers);
                }
            }

            if (!parnersOffer.Any())
            {
                NoDataVisibility = true;
            }

            // On iOS the tiles are appended into the collection already assigned at the top, and
            // then ScrollForIOS runs. Other platforms get a new collection built from the list.
            if (Device.RuntimePlatform == Device.iOS)
            {
                foreach (OfferTile item in parnersOffer)
                    OffersList.Add(item);

                ScrollForIOS?.Invoke();
            }
            else
                OffersList = new ObservableCollection<OfferTile>(parnersOffer);

            ChangeViewProgressState(false);
        }

        private bool IsLoggedUser()
        {
            // True only when there is an active user whose account is active; a null user gives
            // false.
            return _userManager.ActiveUser?.mActiveAccount ?? false;
        }

        public override async Task ReloadData()
        {
            ApiOdeRootObject offersData = (ApiOdeRootObject)_apiInterface.LoadData<ApiOdeRootObject>();

            // Without usable data, the list is built at once without asking for a position.
            if (offersData == null || offersData.HttpStatus == 404)
            {
                await ReloadOtherData();
                return;
            }

            // The data is present, so a position is tried first without a dialog, letting
            // location-bound offers be included.
            await CheckGps();
        }

        private async Task CheckGpsTurnOnInSystem(bool showMessageDialog = true)
        {
            bool isAccessToGps = true;

            try
            {
                IGeolocator locator = CrossGeolocator.Current;
                // Desired accuracy of 50 (meters in the geolocator plugin), with a 30-second
                // timeout on the position request.
                locator.DesiredAccuracy = 50;
                Position position = await locator.GetPositionAsync(TimeSpan.FromSeconds(30));
                _geocoordinate = new Geocoordinate
                {
                    Latitude = position.Latitude,
                    Longitude = position.Longitude
                };
            }
            catch
            {
                isAccessToGps = false;
                _geocoordinate = null;
            }

            if (!isAccessToGps)
            {
                // Switching GPS off also saves false to MOSetting.GpsOde and rebuilds the list
                // without location-bound offers.
                TurnOffGpsOde();

                if (showMessageDialog)
                {
                    // The alert's action opens the platform's settings for the app.
                    await DisplayAlert(WordingExtension.Value(Str.OCPIGpsTurnOffInSystemSettings), null, Str.LabelGoToSettings.Value(), null, () =>
                    {
                        DependencyService.Get<IPlatformUtils>().ShowAppSettings();
                    });
                }
            }
            else
            {
                // Flags the upcoming false-to-true change as programmatic, so that the setter does
                // not trigger another check.
                if (!CanUseGps)
                {
                    _checkedGpsChangeProgramatic = true;
                }
                CanUseGps = true;
                await ReloadOtherData();
            }
        }

        private void GoToSettings()
        {
            App.ShowMainScreen<MOMorePageSettings>();
        }

        private async Task CheckGpsTurnOnInApp(bool lShowMessageDialog = true)
        {
            await CheckGpsTurnOnInSystem(lShowMessageDialog);
        }

        /// <summary>
        /// The flag is cleared only around the CanUseGps assignment, so the setter's
        /// ChangeGpsOdeStatus(false) skips calling back here. The flag is then restored so that a
        /// later user toggle can turn GPS off again.
        /// </summary>
        private async void TurnOffGpsOde()
        {
            _canTurnOffGPS = false;
            CanUseGps = false;
            _canTurnOffGPS = true;
            MOSetting.GpsOde.Save(false);
            await ReloadOtherData();
        }

        /// <summary>
        /// The silent variant used on load; the settings dialog is shown only when the user
        /// switches GPS on.
        /// </summary>
        private async Task CheckGps()
        {
            await CheckGpsTurnOnInApp(false);
        }

        internal async void OfferElement_OnTapped(OfferTile clickedElement)
        {
            if (clickedElement != null)
            {
                // SrodyZOrange tiles open their own page. Other offers open the grouped page, with
                // the prospect flag, when IsGroupedOffer is set, and the details page otherwise.
                if (clickedElement.SourceObject is AppObjectOfferProduct && (clickedElement.SourceObject as AppObjectOfferProduct).mIsSrodaZOrange)
                {
                    await NavigationService.NavigateAsync<SrodyZOrangeOfferPage>();
                }
                else
                {
                    AppObjectOfferProduct offerProduct = clickedElement.SourceObject as AppObjectOfferProduct;
                    if (offerProduct.IsGroupedOffer)
                    {
                        await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(offerProduct, IsProspectUser));
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(offerProduct));
                    }
                }
            }
            else
            {
                Log.d(this, "DataContext OfferTile is null!", "OfferElement_OnTapped", "D:\\jenkins-agent\\workspace\\TELVONEX\\QuareLix.App\\QuareLix\\QuareLix\\QuareLix\\ViewModel\\System\\OffersViewModels\\PartnerOffersViewModel.cs");
            }
        }
    }

    /// <summary>
    /// Plain latitude/longitude pair holding the last device position used by CanShowOffer.
    /// </summary>
    public class Geocoordinate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

}
