/*
 * Loads the sub-offers of a grouped offer from a partner-offer endpoint, turns them into tiles and
 * sends each tap to the page that fits its offer type. Prepare stores the offer and prospect flag
 * from the navigation bundle. OnAppearing then either refreshes saved-state icons when the user
 * comes back to the page, or calls RefreshData. RefreshData posts a JSON request built from
 * assents, phone identifier, login type and segment, and keeps the response in _downloadedData.
 * ReloadData turns that response into tiles and splits them between OffersList and
 * GroupedOffersList. The progress indicator is turned on in RefreshData and turned off at the end
 * of ReloadData.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View.Mob.OfferPages;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class OfferGroupedViewModel : BaseViewModel
    {
        /// <summary>
        /// Offer received through Prepare; its mGroupedOfferKey becomes the request key, and when
        /// it is null or not grouped no request is sent.
        /// </summary>
        private AppObjectOfferProduct _detailObject { get; set; }
        /// <summary>
        /// Last response from GetVoucherRData, read by ReloadData; while it is null, ReloadData
        /// shows the generic error instead of tiles.
        /// </summary>
        private ApiOdeRootObjectVoucher _downloadedData { get; set; }
        /// <summary>
        /// Callback invoked after both lists are rebuilt, and only when running on iOS.
        /// </summary>
        public Action ScrollForIOS { get; set; }

        /// <summary>
        /// When true, the request sends isLogged 0 and no assents; the flag is passed on when
        /// opening a nested grouped page, but OfferDetailsPage always receives false.
        /// </summary>
        public bool IsProspectUser { get; set; }

        /// <summary>
        /// Tiles whose offer is not itself grouped; ReloadData clears and refills this same
        /// instance rather than assigning a new one.
        /// </summary>
        private ObservableCollection<OfferTile> _OffersList = new ObservableCollection<OfferTile>();
        public ObservableCollection<OfferTile> OffersList
        {
            get { return _OffersList; }
            set { SetProperty(ref _OffersList, value); }
        }

        /// <summary>
        /// Tiles whose offer is itself grouped; tapping one opens another instance of this page for
        /// that offer.
        /// </summary>
        private ObservableCollection<OfferTile> _groupedOffersList = new ObservableCollection<OfferTile>();
        public ObservableCollection<OfferTile> GroupedOffersList
        {
            get { return _groupedOffersList; }
            set { SetProperty(ref _groupedOffersList, value); }
        }

        /// <summary>
        /// True only when the response has status 200 but its partner list is null or its offer
        /// list is null or empty.
        /// </summary>
        private bool _noDataVisibility;
        public bool NoDataVisibility
        {
            get { return _noDataVisibility; }
            set { SetProperty(ref _noDataVisibility, value); }
        }

        protected override bool HasFabInternal => false;

        public OfferGroupedViewModel()
        {
            _defaultPageTag = GlobalSettings.OFFER_TAG;
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type leaves the previously stored offer and flag unchanged.
            if (!(bundle is OfferProductBundle obTab))
                return;

            _detailObject = obTab.OfferProduct;
            IsProspectUser = obTab.IsProspectUser;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Coming back from a pushed page only re-reads the saved-offer table, with no network
            // call, so an offer saved or removed on a detail page shows its new icon.
            if (IsBack)
            {
                await CheckOfferIsSavedStatus();
            }
            else
            {
                await RefreshData();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // Only grouped offers carry a key to fetch; otherwise ReloadData re-renders whatever
            // _downloadedData already holds.
            if (_detailObject != null && _detailObject.IsGroupedOffer)
                await UnblockODEReversedOffers(_detailObject.mGroupedOfferKey);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            NoDataVisibility = false;
            List<OfferTile> offersList = new List<OfferTile>();

            // A missing response or any status other than 200 shows the generic error; the lists
            // are still cleared below, leaving the page empty.
            if (_downloadedData != null && _downloadedData.HttpStatus == 200)
            {
                if (_downloadedData.partnerOfferList != null)
                {
                    // A null partnerOfferList counts as no data, but the tiles themselves are
                    // built from AllOfferList.
                    var allOffers = _downloadedData.AllOfferList;

                    if (allOffers != null && allOffers.Any())
                    {
                        // The saved-offer table is read once and handed to every AddOfferTile
                        // call, so each tile's IsSaved is set without a database read per offer.
                        var savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

                        foreach (var offer in allOffers)
                        {
                            AddOfferTile(offersList, offer, savedOffers);
                        }

                        // Sends the ids as strings, e.g. offers 12 and 40 give ["12", "40"]; this
                        // happens only when at least one offer exists.
                        var analyticPoint = offersList.Select(x => $"{x.OfferId}").ToArray();
                        _analyticsService.TrackActions("Click", "Lista ofert Oferta", analyticPoint);
                    }
                    else
                        NoDataVisibility = true;
                }
                else
                    NoDataVisibility = true;
            }
            else
                ShowError(Str.ODEReverseOtherError.Value(), null);

            OffersList.Clear();
            GroupedOffersList.Clear();

            // Each list keeps the order of the response; a tile goes to exactly one list, chosen
            // by IsGrouped.
            foreach (var item in offersList.Where(o => !o.IsGrouped))
            {
                OffersList.Add(item);
            }

            foreach (var item in offersList.Where(o => o.IsGrouped))
            {
                GroupedOffersList.Add(item);
            }

            if (Device.RuntimePlatform == Device.iOS)
                ScrollForIOS?.Invoke();

            // Reached on every path through this method, including errors and empty data, so the
            // spinner from RefreshData is always cleared.
            ChangeViewProgressState(false);
        }

        private async Task CheckOfferIsSavedStatus()
        {
            // Saved state is matched by OfferId; only OffersList is updated here, so tiles in
            // GroupedOffersList keep the icon they got when built.
            var savedOffers = await _dataBase.ReadTable<AppObjectOfferProduct>();

            if (OffersList != null)
            {
                foreach (var item in OffersList)
                {
                    item.IsSaved = savedOffers.FirstOrDefault(x => x.OfferId == item.OfferId) != null;
                    UpdateOrangeOfferCornerStatus(item);
                }
            }
        }

        /// <summary>
        /// Builds one tile from an offer and appends it to group; the tile is added even when
        /// parsing its one-click configuration fails.
        /// </summary>
        private void AddOfferTile(List<OfferTile> group, AppObjectOfferProduct offer, List<AppObjectOfferProduct> savedOffers)
        {
            var tile = new OfferTile
            {
                OfferId = offer.OfferId,
                Title = offer.OfferName,
                Desc = offer.OfferInfo,
                ImageSource = offer.mOfferBanner,
                OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate),
                IsGrouped = offer.IsGroupedOffer,
                SourceObject = offer
            };

            // One-click and preretention types get links and parsed detail blocks, and their date
            // text is blanked; OfferDetails4 is parsed as parameters, the other five as details.
            if (offer.Type.IsOneOf(OfferType.OneClickOfferRetention, OfferType.OneClickOfferAcquisition,
              OfferType.OneClickOfferAcquisitionTo2U, OfferType.OneClickOfferAcquisitionTo4U,
              OfferType.OneClickRetention2U, OfferType.OneClickRetention2UNewSpeed,
              OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U,
              OfferType.OneClickOfferTariff, OfferType.OneClickOfferTariffAcquisition, OfferType.Preretention))
            {
                try
                {
                    tile.Type = offer.Type;
                    tile.Link = offer.mLink2;
                    tile.LinkRegulations = offer.mLink1;
                    tile.LinkTv = offer.mLink3;
                    tile.NameLinkTv = offer.mLinkText3;
                    tile.OfferDateDesc = string.Empty;
                    tile.OneClickDetails1 = OneClickOfferDetails.FromString(offer.OfferDetails1);
                    tile.OneClickDetails2 = OneClickOfferDetails.FromString(offer.OfferDetails2);
                    tile.OneClickDetails3 = OneClickOfferDetails.FromString(offer.OfferDetails3);
                    tile.OneClickDetails5 = OneClickOfferDetails.FromString(offer.OfferDetails5);
                    tile.OneClickDetails6 = OneClickOfferDetails.FromString(offer.OfferDetails6);
                    tile.OneClickParameters = OneClickOfferParameters.FromString(offer.OfferDetails4);
                }
                catch (Exception)
                {
                    // Any parse failure is only logged; fields assigned before the failing line
                    // stay set and later ones keep their defaults.
                    Log.e(null, "Offer has wrong configurations.");
                }
            }

            // The command captures this tile, so a tap always routes the tile it was built for.
            tile.TapCommand = new Command(obj1 => { OfferElement_OnTapped(tile); });

            if (offer.Type == OfferType.RetentionOffer)
            {
                tile.RetentionOfferText = GetAddresses.GetHonorificText(_apiInterface, false);
            }

            if (savedOffers.Any(x => x.OfferId == offer.OfferId))
                tile.IsSaved = true;

            // Icon choice has four cases, orange or not crossed with saved or not;
            // UpdateOrangeOfferCornerStatus uses the same mapping, so both must change together.
            if (offer.mIsOrange)
            {
                tile.IsOrange = true;

                if (tile.IsSaved)
                {
                    tile.SetValidImage("favorite_on");
                    tile.OfferStatusImageSource = "favorite_on";
                }
                else
                {
                    tile.SetValidImage("favorite_off");
                    tile.OfferStatusImageSource = "favorite_off";
                }
            }
            else
            {
                tile.IsOrange = false;

                if (tile.IsSaved)
                {
                    tile.SetValidImage("partnerskie_blue_saved");
                    tile.OfferStatusImageSource = "partnerskie_blue_saved";
                }
                else
                {
                    tile.SetValidImage("partnerskie_blue");
                    tile.OfferStatusImageSource = "partnerskie_blue";
                }
            }

            group.Add(tile);
        }

        /// <summary>
        /// Serializes the request body for the partner-offer endpoint; key is set for both prospect
        /// and logged-in users.
        /// </summary>
        private string PrepareOdeRequest(string key)
        {
            var param = new ApiOdePostJson();

            if (!IsProspectUser)
            {
                var assents = new List<string>();

                // Assents are taken only when the cached GetAssents has error code 0 and a list;
                // otherwise an empty array is sent. For example, with statuses A, D and X, a B2B
                // user sends A and X, and anyone else sends only A.
                if (_apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) is GetAssents objectAssent && objectAssent.ApiDataError.ErrorCode == 0 && objectAssent.AssentList != null)
                {
                    if (IsB2B())
                    {
                        foreach (var item in objectAssent.AssentList)
                        {
                            if (item.assentStatus != GetAssents.ASSENT_STATUS_D)
                                assents.Add(item.assentId);
                        }
                    }   
                    else
                    {
                        foreach (var item in objectAssent.AssentList)
                        {
                            if (item.assentStatus == GetAssents.ASSENT_STATUS_A)
                                assents.Add(item.assentId);
                        }
                    }
                }

                param.assents = assents.ToArray();
                // A blank or whitespace identifier is sent as null rather than as an empty string.
                param.msisdn = string.IsNullOrWhiteSpace(LastUsedProduct.mSecondApiId) ? null : LastUsedProduct.mSecondApiId;
                // isLogged is 2 for account login, 1 for any other logged-in user, and 0 for a
                // prospect.
                param.isLogged = _userManager.ActiveUser.mLoginType == LoginType.AccountLogin ? 2 : 1;

                string userSegment = null;

                var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

                // Cached contract data is accepted even when its error code is non-zero; with no
                // usable data the segment stays null.
                if (contractData != null && (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData))
                {
                    if (contractData.Customer != null)
                    {
                        // Any segment other than biz, once contract data is present, is reported
                        // as B2C.
                        userSegment = contractData.Customer.segment.Equals(customerSegment.biz) ? "B2B" : "B2C";
                    }
                }

                param.segment = userSegment;
            }
            else
            {
                param.isLogged = 0;
                param.assents = new List<string>().ToArray();
            }
            
            param.key = key;

            return JsonConvert.SerializeObject(param);
        }

        /// <summary>
        /// Applies the same contract-data acceptance rule as PrepareOdeRequest and returns true
        /// only for the biz segment; missing data yields false.
        /// </summary>
        private bool IsB2B()
        {
            var contractData = _apiInterface.LoadData(
                ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

            if (contractData != null && (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData))
            {
                if (contractData.Customer != null)
                {
                    if (contractData.Customer.segment.Equals(QuareLix.DataModel.Api.ApiRawObjects.Teldero.customerSegment.biz))
                        return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Builds the body with PrepareOdeRequest and posts it; the result is returned without
        /// being stored.
        /// </summary>
        public async Task<ApiOdeRootObjectVoucher> GetVoucherRData(string key)
        {
            var param = PrepareOdeRequest(key);
            return await _apiInterface.PostJsonData<ApiOdeRootObjectVoucher>(
                GlobalSettings.JsonApiOdeVerifyPartensOffers, param, false);
        }
        /// <summary>
        /// Stores the response for the next ReloadData; RefreshData awaits this before rendering.
        /// </summary>
        public async Task UnblockODEReversedOffers(string key)
        {
            _downloadedData = await GetVoucherRData(key);
        }

        /// <summary>
        /// A grouped offer is checked first and opens a new grouped page; otherwise the type is
        /// tested in the order preretention, acquisition, tariff, retention, and every other type
        /// falls through to OfferDetailsPage.
        /// </summary>
        internal async void OfferElement_OnTapped(OfferTile clickedElement)
        {
            if (clickedElement != null)
            {
                // SourceObject is set to the offer itself in AddOfferTile, so the cast yields the
                // offer the tile was built from.
                var sourceObject = clickedElement.SourceObject as AppObjectOfferProduct;

                if (sourceObject.IsGroupedOffer)
                {
                    // Only the grouped branch logs its analytics here; each one-click branch logs
                    // inside its own navigation method.
                    _analyticsService.TrackAction("Click", "Oferta", $"oferta szczegóły {clickedElement.OfferId}");
                    await NavigationService.NavigateAsync<OfferGroupedPage>(new OfferProductBundle(sourceObject, IsProspectUser), isAnimated: true);
                }
                else
                {
                    if (clickedElement.Type == OfferType.Preretention)
                    {
                        await GoToPreretentionOffer(clickedElement);
                    }
                    else if (clickedElement.Type.IsOneOf(OfferType.OneClickOfferAcquisition, OfferType.OneClickOfferAcquisitionTo2U,
                    OfferType.OneClickOfferAcquisitionTo4U))
                    {
                        await GoToAcquisitionOffer(clickedElement);
                    }
                    else if (clickedElement.Type.IsOneOf(OfferType.OneClickOfferTariff, OfferType.OneClickOfferTariffAcquisition))
                    {
                        await GotToRetentionTariffOffer(clickedElement);
                    }
                    else if (clickedElement.Type.IsOneOf(OfferType.OneClickOfferRetention, OfferType.OneClickRetention2U,
                        OfferType.OneClickRetentionVoiceTo2U, OfferType.OneClickRetentionVoiceTo4U,
                        OfferType.OneClickRetention2UNewSpeed))
                    {
                        await GoToRetentionOffer(clickedElement);
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(sourceObject, false), isAnimated: true);
                    }
                }
            }
            else
            {
                // A null tile is only logged, and no navigation happens.
                Log.d(this, "DataContext OfferTile is null!");
            }
        }

        /// <summary>
        /// Refreshes the corner icon after IsSaved changes, using the same four cases as
        /// AddOfferTile.
        /// </summary>
        private void UpdateOrangeOfferCornerStatus(OfferTile offer)
        {
            if (offer.IsOrange)
            {
                if (offer.IsSaved)
                {
                    offer.SetValidImage("favorite_on");
                    offer.OfferStatusImageSource = "favorite_on";
                }
                else
                {
                    offer.SetValidImage("favorite_off");
                    offer.OfferStatusImageSource = "favorite_off";
                }
            }
            else
            {
                if (offer.IsSaved)
                {
                    offer.SetValidImage("partnerskie_blue_saved");
                    offer.OfferStatusImageSource = "partnerskie_blue_saved";
                }
                else
                {
                    offer.SetValidImage("partnerskie_blue");
                    offer.OfferStatusImageSource = "partnerskie_blue";
                }
            }
        }

        private async Task GoToAcquisitionOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click",null,$"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            // When OffersHelper refuses the acquisition, the user is asked to confirm and only Yes
            // opens the page; when it allows it, the same page opens at once with the same bundle.
            if (!await OffersHelper.CanShowAcquisition(_apiInterface, _dataBase, offerTile.OfferId))
            {
                await DisplayAlertTwoButtons(Str.PAGE_ONECLICKOFFER_ACQUISITION_POPUP_TEXT.Value(),
                    Str.Yes.Value(), Str.No.Value(), async () =>
                    await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(new OneClickOfferBundle
                    {
                        Offer = offerTile,
                        TariffDetails = offerTile.OneClickDetails1,
                        DeviceDetails = offerTile.OneClickDetails3,
                        InternetDetails = offerTile.OneClickDetails5,
                        RouterDetails = offerTile.OneClickDetails6,
                        SummaryDetails = offerTile.OneClickDetails2
                    }, isAnimated: true));
            }
            else
            {
                await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(new OneClickOfferBundle
                {
                    Offer = offerTile,
                    TariffDetails = offerTile.OneClickDetails1,
                    DeviceDetails = offerTile.OneClickDetails3,
                    InternetDetails = offerTile.OneClickDetails5,
                    RouterDetails = offerTile.OneClickDetails6,
                    SummaryDetails = offerTile.OneClickDetails2
                }, isAnimated: true);
            }
        }

        /// <summary>
        /// Preretention offers have their own page but receive the same detail mapping as the
        /// tabbed pages.
        /// </summary>
        private async Task GoToPreretentionOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click",null,$"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            await NavigationService.NavigateAsync<OneClickPreretentionOfferPage>(new OneClickOfferBundle
            {
                Offer = offerTile,
                TariffDetails = offerTile.OneClickDetails1,
                DeviceDetails = offerTile.OneClickDetails3,
                InternetDetails = offerTile.OneClickDetails5,
                RouterDetails = offerTile.OneClickDetails6,
                SummaryDetails = offerTile.OneClickDetails2
            }, isAnimated: true);
        }

        /// <summary>
        /// Retention one-click offers use the tabbed page, with detail blocks 1, 3, 5, 6 and 2 as
        /// tariff, device, internet, router and summary.
        /// </summary>
        private async Task GoToRetentionOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click",null,$"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            await NavigationService.NavigateAsync<OneClickOfferWithTabsPage>(new OneClickOfferBundle
            {
                Offer = offerTile,
                TariffDetails = offerTile.OneClickDetails1,
                DeviceDetails = offerTile.OneClickDetails3,
                InternetDetails = offerTile.OneClickDetails5,
                RouterDetails = offerTile.OneClickDetails6,
                SummaryDetails = offerTile.OneClickDetails2
            }, isAnimated: true);
        }

        /// <summary>
        /// Tariff offers pass the whole tile in an OfferDetailsBundle instead of separate detail
        /// blocks.
        /// </summary>
        private async Task GotToRetentionTariffOffer(OfferTile offerTile)
        {
            _analyticsService.TrackAction("Click",null,$"szczeg OoC {offerTile.Type.ToAnalyticCategory()} {offerTile.OfferId}");

            await NavigationService.NavigateAsync<OneClickOfferTariffPage>(new OfferDetailsBundle(offerTile), isAnimated: true);
        }
    }
}
