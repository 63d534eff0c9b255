/*
 * Lists the last used product's orders as tappable tiles, newest first. On appearing, and only
 * when a product is selected, RefreshData shows progress and sends a GetOrders request for the
 * product's main API id. ReloadData then reads the stored F_GET_ORDERS result back by type, wraps
 * each order in a SecondTitleFix tile and replaces bOrders. It also updates the no-data flag,
 * reports errors through ShowError and hides progress. Tapping a tile opens the order details page
 * with that tile's order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Utils;
using PCLStorage;
using Xamarin.Forms;
using QuareLix.Navigation.Bundle;
using QuareLix.View.Fix;
using QuareLix.Tiles;

namespace QuareLix.ViewModel.Fix
{
    public class MoreOrdersFixPageViewModel : BaseViewModel
    {
        private bool _NoDataVisibility;
        /// <summary>
        /// Kolekcja zamówień dla pracy
        /// </summary>
        private ObservableCollection<SecondTitleFix> _Orders = new ObservableCollection<SecondTitleFix>();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MoreOrdersFixPageViewModel()
        {
            NavAvatarButtonIsVisible = false;
        }

        #region Bindingsprops

        /// <summary>
        /// Brak danych?
        /// </summary>

        public bool NoDataVisibility
        {
            get { return _NoDataVisibility; }
            set { SetProperty(ref _NoDataVisibility, value); }
        }

        public ObservableCollection<SecondTitleFix> bOrders
        {
            get { return (_Orders); }
            set { SetProperty(ref _Orders, value); }
        }
        #endregion Bindingsprops 
        /// <summary>
        /// Trigger on appearing event
        /// </summary>
        /// <param name="lNavigationInParams"></param>
        /// <returns></returns>
        internal override async Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);
            // jesli jest produkt to odśwież dane
            if (this.LastUsedProduct != null)
            {
                // Guarded above because RefreshData reads LastUsedProduct.mMainApiId to build its
                // request.
                await RefreshData();
            }
        }


        /// <summary>
        /// Refresh current product data
        /// </summary>
        /// <param name="lAuthInfo"></param>
        public override async Task RefreshData(string lAuthInfo = null)
        {
            ChangeViewProgressState(true);

            // 1. zamówienia
            List<ApiBaseObject> lRequests = new List<ApiBaseObject>();
            lRequests.Add(
                new GetOrders(
                LastUsedProduct.mMainApiId
                )
                );

            // The returned list is not used afterwards; ReloadData fetches the result again
            // through LoadData by data type.
            lRequests = await _apiInterface.GetData(lRequests);

            // 2. Refresh dla widoku
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            await Task.FromResult(false);

            // The `as` cast gives null when the stored object for this type is not a GetOrders.
            GetOrders go = _apiInterface.LoadData(ApiDataTypes.F_GET_ORDERS) as GetOrders;

            List<SecondTitleFix> lDataTiles = new List<SecondTitleFix>();

            #region 1. ZAMÓWIENIA
            List<OrderDetails> lOrders = go.OrdersList();

            // aktualizuj
            // jeśli bez błędu lub z cache
            if (go.ApiDataError.ErrorCode == 0 || go.ApiDataError.CachedData == true)
            {
                // A null list leaves both the existing tiles and the no-data flag as they were.
                if (lOrders != null)
                {
                    // indicate no data
                    ShowNoData(lOrders.Count > 0);

                    // add new collection
                    lDataTiles.AddRange(
                                        from lOrder in lOrders
                                        orderby lOrder.mDate descending
                                        select new SecondTitleFix(lOrder)
                                        );

                    // A new collection replaces the old one in one assignment, so the view gets a
                    // single change notification. For example, orders dated 3 May and 10 May
                    // appear as 10 May first.
                    bOrders = new ObservableCollection<SecondTitleFix>(lDataTiles);
                }
            }
            #endregion 

            #region 7. GŁÓWNE KOMUNIKATY
            // sprawdz i obsłuż błędy
            ShowError(go, false);
            #endregion 7. GŁÓWNE KOMUNIKATY

            // zeruj ostatnie dane ładowania
            ChangeViewProgressState(false);
        }  


        /// <summary>
        /// Show or hide no data info
        /// </summary>
        /// <param name="isNotEmpty"></param>
        private void ShowNoData(bool isNotEmpty)
        {
            // Inverts the flag, so an empty list (Count 0 gives false) makes the no-data message
            // visible.
            NoDataVisibility = !isNotEmpty;
        }


        /// <summary>
        /// Bound as an event handler, so it is async void; any sender that is not a SecondTitleFix
        /// tile is ignored.
        /// </summary>
        public async void TileTapped(object sender)
        {
            var accountsFixTile = sender as SecondTitleFix;
            if (null == accountsFixTile)
                return;

            // The bundle carries the tapped tile's OrderDetail, which the details view model picks
            // up in Prepare.
            await NavigationService.NavigateAsync<OrderDetailsFixPage>(new OrderDetailsBundle(accountsFixTile.OrderDetail), false, true);
        }

    }
}
