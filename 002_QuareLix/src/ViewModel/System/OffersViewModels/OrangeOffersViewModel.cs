/*
 * Builds and shows a list of offer tiles, optionally filtered by the device's location, and keeps
 * each tile's saved state in step with a local database. OnAppearing calls RefreshData, which goes
 * through ReloadData; when offer data is available it tries to read a GPS position, and either
 * path ends in ReloadOtherData rebuilding OffersList. CanUseGps is shared state: its setter calls
 * ChangeGpsOdeStatus, which can start a GPS check or turn GPS filtering off. Two flags stop these
 * from calling back into each other. Save and remove operations write to the local database, then
 * flip the tile's IsSaved and show an alert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.System.OffersViewModels;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.Enums;
using QuareLix.Tiles;
using QuareLix.Utils.Interfaces;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using Plugin.Geolocator.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    /// <summary>
    /// Relies on the base class for _dataBase, _apiInterface, _userManager, NavigationService,
    /// DisplayAlert and the progress indicator.
    /// </summary>
    public class OrangeOffersViewModel : BaseViewModel
    {
        /// <summary>
        /// Cleared only while TurnOffGpsOde sets CanUseGps to false, so the setter's
        /// ChangeGpsOdeStatus call does not start TurnOffGpsOde a second time.
        /// </summary>
        private bool _canTurnOffGPS = true;
        private bool _canUseGps;
        private bool _noDataVisibility;
        private ObservableCollection<OfferTile> _offersList = new ObservableCollection<OfferTile>();
        /// <summary>
        /// Invoked only on iOS, after the rebuilt tiles have been added to OffersList.
        /// </summary>
        public Action ScrollForIOS { get; set; }
        public bool IsProspectUser { get; set; }
        public ObservableCollection<OfferTile> OffersList { get => _offersList; set => SetProperty(ref _offersList, value); }
        public bool NoDataVisibility { get => _noDataVisibility; set => SetProperty(ref _noDataVisibility, value); }
        public bool CanUseGps
        {
            get => _canUseGps;
            set
            {
                // Only a real change reaches ChangeGpsOdeStatus, so writing the value this
                // property already holds has no side effect here.
                if (SetProperty(ref _canUseGps, value)) ChangeGpsOdeStatus(_canUseGps);
            }
        }
        protected override bool HasFabInternal => false;
        public ICommand GoToRememberCommand { get; protected set; }

        public OrangeOffersViewModel()
        {
            _defaultPageTag = GlobalSettings.OFFER_TAG;
            GoToRememberCommand = new Command(async () =>
            {
                await NavigationService.NavigateAsync<SavedOffersPage>(null, false, true);
            });
        }

        /// <summary>
        /// Toggles the saved state: a saved tile is removed from the database and an unsaved one is
        /// stored.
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
        /// Stores the tile's source offer and marks the tile saved. The tile's SourceObject must be
        /// an AppObjectOfferProduct.
        /// </summary>
        internal async Task SaveOffer(OfferTile offerTile)
        {
            var localOfferProduct = offerTile.SourceObject as AppObjectOfferProduct;
            await _dataBase.SaveNewInTable(localOfferProduct);
            offerTile.IsSaved = true;
            await DisplayAlert(Str.ODPSavedOffer.Value());
            
        }

        /// <summary>
        /// Deletes the vouchers that belong to the offer before the offer itself, so none is left
        /// pointing to a deleted OfferLocalId.
        /// </summary>
        internal async Task RemoveOffer(OfferTile offerTile)
        {
            var localOffer = offerTile.SourceObject as AppObjectOfferProduct;
            var voucherList = await _dataBase.ReadTable<AppObjectOfferVoucher>();

            if (voucherList != null)
            {
                // Matches vouchers to the offer by the offer's local mId, not by its OfferId.
                voucherList = voucherList.Where(x => x.OfferLocalId == localOffer.mId).ToList();
                if (voucherList != null) await _dataBase.Remove(voucherList);
            }

            await _dataBase.Remove(localOffer);
            offerTile.IsSaved = false;
            await DisplayAlert(Str.ODPRemovedOffer.Value());
        }

        /// <summary>
        /// Matches saved offers by OfferId only. It does not use the decrypted-identifier match
        /// that AddOfferTile uses for mIsSrodaZOrange offers.
        /// </summary>
        private async Task CheckOfferIsSavedStatus()
        {
            var localOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            foreach (var item in OffersList ?? Enumerable.Empty<OfferTile>())
            {
                item.IsSaved = localOffers.FirstOrDefault(x => x.OfferId == item.OfferId) != null;
            }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // On back navigation the list is kept as it is, and only the saved flags are
            // refreshed, because the user may have removed offers on the saved-offers page.
            if (IsBack)
            {
                await CheckOfferIsSavedStatus();
                return;
            }
            if (IsProspectUser)
            {
                NavAvatarButtonIsVisible = false;
            }
            await RefreshData();
        }

        /// <summary>
        /// Always passes true as isOffer and an empty code, whatever the caller sends.
        /// </summary>
        internal override async Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            await base.OnFabItem4Pressed(true, "");
        }

        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        /// <summary>
        /// authInfo is ignored. The progress indicator turned on here is turned off at the end of
        /// ReloadOtherData.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            await ReloadData();
        }

        /// <summary>
        /// Runs from the CanUseGps setter. It empties the list first, so the old tiles are gone
        /// while the new state is worked out.
        /// </summary>
        internal async void ChangeGpsOdeStatus(bool gpsStatus)
        {
            OffersList = new ObservableCollection<OfferTile>();
            if (!gpsStatus)
            {
                // Skipped when TurnOffGpsOde itself caused this call.
                if (_canTurnOffGPS) TurnOffGpsOde();
            }
            else
            {
                // Set by CheckGpsTurnOnInSystem just before it sets CanUseGps to true itself. Here
                // the flag is reset and the call returns, so no second GPS check starts.
                if (_checkedGpsChangeProgramatic)
                {
                    _checkedGpsChangeProgramatic = !_checkedGpsChangeProgramatic;
                    return;
                }

                CanUseGps = true;
                MOSetting.GpsOde.Save(true);
                ChangeViewProgressState(true);
                await CheckGpsTurnOnInApp();
            }
        }

        /// <summary>
        /// Holds the last position read. It is null when reading failed, and CanShowOffer then lets
        /// every offer through.
        /// </summary>
        private bool _checkedGpsChangeProgramatic;
        private Geocoordinate _geocoordinate;

        /// <summary>
        /// Returns true when the offer has no geolocation areas or no position is known. Otherwise
        /// it returns true only if the position lies strictly inside one of the circles (x, y,
        /// radius r). For example, with circles of r 5 and r 10 and a distance of 7 to both, only
        /// the second one matches.
        /// </summary>
        private bool CanShowOffer(AppObjectRootOfferGeolocation geolocation)
        {
            if (geolocation?.geolocation == null || !geolocation.geolocation.Any() || _geocoordinate == null)
            {
                return true;
            }

            foreach (var item in geolocation.geolocation)
            {
                var distance = PartnerOffersViewModel.DistanceTo(_geocoordinate.Latitude, _geocoordinate.Longitude, item.x, item.y);
                if (distance < item.r)
                {
                    return true;
                }                
            }

            return false;
        }

        /// <summary>
        /// Loads the offer data once to decide which path to take. A null result or HttpStatus 404
        /// skips the GPS check and builds the list straight away.
        /// </summary>
        public override async Task ReloadData()
        {

            var orangeOffers = (ApiOdeRootObject) _apiInterface.LoadData<ApiOdeRootObject>();

            if (orangeOffers != null && orangeOffers.HttpStatus != 404)
            {
                // Passes false, so an automatic refresh never shows the GPS settings dialog.
                await CheckGps();
            }
            else
            {
                await ReloadOtherData();
            }
        }

        public async Task ReloadOtherData()
        {
            NoDataVisibility = false;
            // NoDataVisibility and OffersList are reset first, so a failed or empty load ends with
            // an empty list and the no-data label shown.
            OffersList = new ObservableCollection<OfferTile>();

            var mainOfferItems = (ApiOdeRootObject) _apiInterface.LoadData<ApiOdeRootObject>();

            var orangeOffer = new List<OfferTile>();

            var savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            // Both partnerOfferList and OrangeList must be present; if either is null, no tiles
            // are built.
            if (mainOfferItems?.partnerOfferList != null && mainOfferItems.OrangeList != null)
            {
                // Highest mPriority comes first. The tiles keep this order in OffersList.
                foreach (var offer in mainOfferItems.OrangeList.ToList().OrderByDescending(x => x.mPriority).ToList())
                {
                    // With GPS on, area-restricted offers show only near the device. With GPS off,
                    // only offers with no areas are shown.
                    if (CanUseGps)
                    {
                        if (CanShowOffer(offer.Geolocation)) AddOfferTile(orangeOffer, offer, savedOffers);
                    }
                    else
                    {
                        if (offer.Geolocation?.geolocation == null || !offer.Geolocation.geolocation.Any())
                        {
                            AddOfferTile(orangeOffer, offer, savedOffers);
                        }
                    }
                }
            }

            if (!orangeOffer.Any())
            {
                NoDataVisibility = true;
            }

            // On iOS the tiles are added one by one to the collection created above, and then the
            // page is asked to scroll. Other platforms replace the whole collection.
            if (Device.RuntimePlatform == Device.iOS)
            {
                foreach (var tile in orangeOffer)
                {
                    OffersList.Add(tile);
                }

                ScrollForIOS?.Invoke();
            }
            else
            {
                OffersList = new ObservableCollection<OfferTile>(orangeOffer);
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Builds a tile from an offer, works out whether it is already saved, and appends it to
        /// group.
        /// </summary>
        private void AddOfferTile(List<OfferTile> group, AppObjectOfferProduct offer, List<AppObjectOfferProduct> savedOffers)
        {
            var offerTile = new OfferTile
            {
                OfferId = offer.OfferId,
                Title = offer.OfferName,
                Desc = offer.OfferInfo,
                ImageSource = offer.mOfferBanner,
                ImageId = offer.OfferImageIdForCaching,
                OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate),
                SourceObject = offer
            };

            if (offer.Type == OfferType.RetentionOffer)
            {
                offerTile.RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface, false);
            }

            // For these offers, saved state needs a logged-in user with an active account who used
            // password login. It is found by comparing the decrypted SZOIdentifier of each saved
            // entry with LastUsedProduct.mSecondApiId.
            if (offer.mIsSrodaZOrange)
            {
                var szoId = LastUsedProduct.mSecondApiId;
                if (_userManager.ActiveUser != null
                    && _userManager.ActiveUser.mActiveAccount
                    && _userManager.ActiveUser.mLoginType == LoginType.LOGIN_PASSWORD)
                {
                    if (savedOffers.FirstOrDefault(x => x.SZOIdentifier.DecryptString() == szoId) != null)
                    {
                        offerTile.IsSaved = true;
                    }
                }
            }
            else
            {
                // For all other offers, saved state is a plain OfferId match.
                if (savedOffers.FirstOrDefault(x => x.OfferId == offer.OfferId) != null)
                {
                    offerTile.IsSaved = true;
                }
            }

            group.Add(offerTile);
        }

        /// <summary>
        /// A grouped offer opens the grouped page and passes IsProspectUser. Any other offer opens
        /// the details page with false. A null tile is only logged.
        /// </summary>
        internal async void OfferElementOnTapped(OfferTile clickedElement)
        {
            var tile = clickedElement;

            if (tile != null)
            {
                var product = tile.SourceObject as AppObjectOfferProduct;
                if (product.IsGroupedOffer)
                {
                    await NavigationService.NavigateAsync<OfferGroupedPage>(
                        new OfferProductBundle(tile.SourceObject as AppObjectOfferProduct, IsProspectUser), false,
                        true);
                }
                else
                {
                    await NavigationService.NavigateAsync<OfferDetailsPage>(
                        new OfferProductBundle(tile.SourceObject as AppObjectOfferProduct, false), false, true);
                }
            }
            else
            {
                Log.d(this, "DataContext OfferTile is null!");
            }
        }


        /// <summary>
        /// Turns a banner value into an image source. An empty value gives null, a web address is
        /// loaded by URI, and a .png name is returned as a string, which converts to an
        /// ImageSource. Anything else is treated as Base64 image data.
        /// </summary>
        private ImageSource GetImageSource(string offerBanner)
        {
            ImageSource imageSource = null;
            if (String.IsNullOrEmpty(offerBanner))
                return imageSource;
            string offerBannerString = offerBanner;

            if (offerBannerString.StartsWith("http://") || offerBannerString.StartsWith("https://") ||
                offerBannerString.StartsWith("www."))
            {
                imageSource = ImageSource.FromUri(new Uri(offerBannerString));
            }
            else
            {
                if (offerBannerString.EndsWith(".png"))
                {
                    return offerBannerString;
                }
                else
                {
                    try
                    {
                        // Decoding happens inside the stream factory, so a bad Base64 string is
                        // logged and yields a null stream when the image loads, not when this
                        // method runs.
                        imageSource = ImageSource.FromStream(() =>
                        {
                            try
                            {
                                return new global::System.IO.MemoryStream(Convert.FromBase64String(offerBannerString));
                            }
                            catch (Exception e)
                            {
                                Log.e( null,"Error while creating BitmapImage from Base64 string2.",e);
                                return null;
                            }
                        });
                    }
                    catch (Exception e)
                    {
                        Log.e( null,"Error while creating BitmapImage from Base64 string.",e);
                    }
                }
            }

            return imageSource;
        }

        /// <summary>
        /// Tries for up to 30 seconds to read a position with desired accuracy 50. On success it
        /// turns GPS filtering on and reloads the list. Any exception counts as no access.
        /// </summary>
        private async Task CheckGpsTurnOnInSystem(bool showMessageDialog = true)
        {
            bool isAccessToGps = true;
            try
            {
                IGeolocator locator = Plugin.Geolocator.CrossGeolocator.Current;
                locator.DesiredAccuracy = 50;
                var position = await locator.GetPositionAsync(TimeSpan.FromSeconds(30));
                _geocoordinate = new Geocoordinate { Latitude = position.Latitude, Longitude = position.Longitude };
            }
            catch
            {
                isAccessToGps = false;
                _geocoordinate = null;
            }

            if (!isAccessToGps)
            {
                // Turning GPS off also saves the setting and reloads the list, so the list is
                // still rebuilt when the position cannot be read.
                TurnOffGpsOde();
                if (showMessageDialog)
                {
                    await DisplayAlert
                    (Str.OCPIGpsTurnOffInSystemSettings.Value(),
                        oneButton: Str.LabelGoToSettings.Value(),
                        buttonAction:
                        () => { DependencyService.Get<IPlatformUtils>().ShowAppSettings(); });
                }
            }
            else
            {
                // The flag is set only when CanUseGps will really change, because only a change
                // reaches ChangeGpsOdeStatus, which then clears the flag.
                if (!CanUseGps)
                {
                    _checkedGpsChangeProgramatic = true;
                }

                CanUseGps = true;
                MOSetting.GpsOde.Save(true);
                await ReloadOtherData();
            }
        }

        private void GoToSettings()
        {
            App.ShowMainScreen<MOMorePageSettings>();
        }

        /// <summary>
        /// Only forwards to the system check with the same dialog option.
        /// </summary>
        private async Task CheckGpsTurnOnInApp(bool showMessageDialog = true)
        {
            await CheckGpsTurnOnInSystem(showMessageDialog);
        }

        /// <summary>
        /// Turns off filtering without a new check, saves the setting as false, and rebuilds the
        /// list without area-restricted offers.
        /// </summary>
        private async void TurnOffGpsOde()
        {
            _canTurnOffGPS = false;
            CanUseGps = false;
            _canTurnOffGPS = true;
            MOSetting.GpsOde.Save(false);
            await ReloadOtherData();
        }

        private async Task CheckGps()
        {
            await CheckGpsTurnOnInApp(false);
        }
    }
}
