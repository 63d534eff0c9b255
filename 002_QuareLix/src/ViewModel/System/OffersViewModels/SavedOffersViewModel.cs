/*
 * Builds the saved-offers list from the offers stored in the local database and handles taps on
 * and removal of those offers. ReloadData reads every AppObjectOfferProduct row in reverse order
 * and skips SZO rows unless the current user and configuration qualify. It converts the remaining
 * rows into OfferTile items for SavedOffersList and toggles the platform-specific "no data" flag.
 * Taps navigate to one of three pages depending on the offer kind. RemoveOffer deletes the offer
 * and its linked vouchers, then runs ReloadData again so the list matches the database.
 */
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys.OffersPages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class SavedOffersViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing flag for the empty-list message on Android and iOS; ShowNoData sets it.
        /// </summary>
        private bool _noDataVisibility;
        public bool NoDataVisibility
        {
            get => _noDataVisibility;
            set => SetProperty(ref _noDataVisibility, value);
        }
        /// <summary>
        /// Backing flag for the empty-list message on every other platform; ShowNoData sets it.
        /// </summary>
        private bool _noDataVisibilityWP;
        public bool NoDataVisibilityWP
        {
            get => _noDataVisibilityWP;
            set => SetProperty(ref _noDataVisibilityWP, value);
        }
        /// <summary>
        /// Callback supplied from outside; ReloadData invokes it only on iOS, after the list has
        /// been refilled item by item.
        /// </summary>
        public Action ScrollForIOS { get; set; }
        /// <summary>
        /// Passed into the grouped-offer bundle, and hides the avatar button once the page has
        /// appeared.
        /// </summary>
        public bool IsProspectUser { get; set; }

        private ObservableCollection<OfferTile> _savedOffersList = new ObservableCollection<OfferTile>();
        public ObservableCollection<OfferTile> SavedOffersList
        {
            get => _savedOffersList;
            set => SetProperty(ref _savedOffersList, value);
        }

        protected override bool HasFabInternal => false;

        public SavedOffersViewModel() : base()
        {
            _defaultPageTag = QuareLix.Utils.GlobalSettings.OFFER_TAG;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Data is reloaded on every appearance, so offers saved on other pages show up when
            // the user returns here.
            await RefreshData();
            if (IsProspectUser)
            {
                NavAvatarButtonIsVisible = false;
            }
        }

        internal async override Task OnFabItem4Pressed(bool isOffer = false, string code = "")
        {
            // Both FAB overrides ignore their arguments and always pass true as the offer flag to
            // the base handler.
            base.OnFabItem4Pressed(true, "");
        }

        internal override Task OnFabItem3Pressed(bool isOffer = false)
        {
            return base.OnFabItem3Pressed(true);
        }

        #region INTERNAL_METHODS

        internal async void OfferElement_OnTapped(OfferTile clickedElement)
        {
            if (clickedElement != null)
            {
                // SZO offers open their own page and receive no bundle.
                if (clickedElement.SourceObject is AppObjectOfferProduct && (clickedElement.SourceObject as AppObjectOfferProduct).mIsSrodaZOrange)
                {
                    await NavigationService.NavigateAsync<SrodyZOrangeOfferPage>();
                }
                else
                {
                    var passingObject = (clickedElement.SourceObject as AppObjectOfferProduct);
                    if (passingObject.IsGroupedOffer)
                    {
                        // Only grouped offers receive IsProspectUser; the details page below
                        // always gets false.
                        var param = new OfferProductBundle(passingObject, IsProspectUser);
                        await NavigationService.NavigateAsync<OfferGroupedPage>(param);
                    }
                    else
                    {
                        await NavigationService.NavigateAsync<OfferDetailsPage>(new OfferProductBundle(passingObject, false));
                    }
                }
            }
            else
            {
                Log.d(this, "DataContext OfferTile is null!");
            }
        }

        internal async void RemoveOffer(OfferTile dataContext)
        {
            var holdedItem = dataContext;
            // Runs as async void, so the caller does not wait for the delete and reload to finish.
            await RemoveLocalOffer(holdedItem);
        }

        #endregion


        public override async Task RefreshData(string authInfo = null)
        {
            // Progress is switched on here and switched off at the end of ReloadData.
            ChangeViewProgressState(true);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // The collection is replaced before reading, so the iOS branch below adds into a
            // fresh, empty collection.
            SavedOffersList = new ObservableCollection<OfferTile>();

            List<AppObjectOfferProduct> offerList = await _dataBase.ReadTable<AppObjectOfferProduct>();
            List<OfferTile> offersTileList = new List<OfferTile>();
            var szo = MOSetting.SzoFromConfiguration;
            if (offerList != null && offerList.Any())
            {
                // Walks the table backwards, so stored rows A, B, C become tiles C, B, A.
                for (int i = offerList.Count - 1; i >= 0; i--)
                {
                    AppObjectOfferProduct offer = offerList[i];

                    if (offer.mIsSrodaZOrange)
                    {
                        // An SZO row is shown only when the configuration flag is on, the active
                        // user has an active account and MSISDN login, and the decrypted
                        // identifier equals the current product's second API id; otherwise it is
                        // skipped.
                        if (szo && _userManager.ActiveUser != null && _userManager.ActiveUser.mActiveAccount &&
                            _userManager.ActiveUser.mLoginType == LoginType.MSISDN && offer.SZOIdentifier.DecryptString() == LastUsedProduct.mSecondApiId)
                        {
                            Utils.Log.d(this, "Can add Środy z Orange");
                        }
                        else
                        {
                            Utils.Log.d(this, "Can not add Środy z Orange");
                            continue;
                        }
                    }

                    OfferTile newOfferTile = new OfferTile()
                    {
                        OfferId = offer.OfferId,
                        Title = offer.OfferName,
                        Desc = offer.OfferInfo,
                        ImageSource = offer.mOfferBanner,
                        OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate),
                        SourceObject = offer
                    };

                    offersTileList.Add(newOfferTile);
                }
            }

            // Passing true when tiles exist hides the empty message; an empty or null table shows
            // it.
            ShowNoData(offersTileList.Any());
            //Fix iOS Binding Bug(refresh data machanism)
            if (Device.RuntimePlatform == "iOS")
            {
                // On iOS the items are added one at a time to the existing collection and then the
                // scroll callback runs; other platforms swap in a whole new collection.
                foreach (var offer in offersTileList)
                    SavedOffersList.Add(offer);
                ScrollForIOS?.Invoke();
            }
            else
            {
                SavedOffersList = new ObservableCollection<OfferTile>(offersTileList);
            }
            ChangeViewProgressState(false);
        }

        private void ShowNoData(bool isNotEmpty)
        {
            // Android and iOS use NoDataVisibility; any other platform uses NoDataVisibilityWP.
            if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS)
                NoDataVisibility = !isNotEmpty;
            else
                NoDataVisibilityWP = !isNotEmpty;
        }

        #region INTERNAL_METHODS

        /// <summary>
        /// Finds the first stored offer whose OfferId matches the tile. It deletes that offer's
        /// vouchers (matched by OfferLocalId to the offer's mId) before the offer itself, then
        /// alerts and reloads. If no offer matches, nothing is removed.
        /// </summary>
        private async Task RemoveLocalOffer(OfferTile holdedItem)
        {
            List<AppObjectOfferProduct> offerList = await _dataBase.ReadTable<AppObjectOfferProduct>();
            if (offerList != null)
            {
                ChangeViewProgressState(true);
                //Remove Offer from DB
                var offersWithGoodId = offerList.Where(o => o.OfferId == holdedItem.OfferId);
                AppObjectOfferProduct offer = offersWithGoodId.FirstOrDefault();
                if (offer != null)
                {
                    //If in DB exists Vouchers for holdedItem then remove them.
                    List<AppObjectOfferVoucher> voucherList = await _dataBase.ReadTable<AppObjectOfferVoucher>();
                    if (voucherList != null)
                    {
                        voucherList = voucherList.Where(x => x.OfferLocalId == offer.mId).ToList();
                        if (voucherList != null)
                        {
                            await _dataBase.Remove(voucherList);
                        }
                    }

                    await _dataBase.Remove(offer);
                    await DisplayAlert(WordingExtension.Value(Str.ODPRemovedOffer));
                    await ReloadData();
                }
            }
        }

        #endregion
    }
}
