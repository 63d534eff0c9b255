/*
 * Lists the current product's usage records from roughly the last month, grouped under each
 * record's timestamp string, and lets the user narrow them by call category. When the page opens,
 * the selected spinner entry is turned into a list of usage types. RefreshData then fetches usages
 * into the shared api object list, and ReloadData rebuilds the grouped list from whatever LoadData
 * returns for usages. Changing the filter only rebuilds the usage-type list and reruns ReloadData,
 * with no new fetch. Each load path first checks whether the product reports usage and shows an
 * error instead of data when it does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.ViewModel.Fix
{
    public class ConnectionsFixViewModel : ConnectionsCommonViewModel
    {
        /// <summary>
        /// Title of the first selected entry, or null when none is selected.
        /// </summary>
        public string SelectedCategory => Filters.FirstOrDefault(y => y.IsSelected)?.Title;

        #region Filter

        public override List<ConnectionSpinnerEntry> FilterDataset => Filters;
        /// <summary>
        /// Replaced rather than cleared by CreateCallFilter, then passed to GetConnectionsList on
        /// each reload.
        /// </summary>
        List<UsageType> mCallFilter = new List<UsageType>();

        /// <summary>
        /// The list is static, so a selection made on one instance carries over to later instances.
        /// Each Filter value is a case in CreateCallFilter, and "all" uses -1, which matches no
        /// case and leaves the usage-type list empty.
        /// </summary>
        private static readonly List<ConnectionSpinnerEntry> Filters = new List<ConnectionSpinnerEntry>
        {
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_ALL.Value(), Filter = -1, IsSelected = true
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_MOBILE.Value(), Filter = 6
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_LOCAL.Value(), Filter = 1
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_DLD.Value(), Filter = 2
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_INTERNATIONAL.Value(), Filter = 3
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_VOIP.Value(), Filter = 4
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_HOTLINE.Value(), Filter = 5
            },
            new ConnectionSpinnerEntry
            {
                Title = Str.PAGE_CONNECTIONS_FILTER_OTHER.Value(), Filter = 7
            }
        };

        #endregion Filter

        public ConnectionsFixViewModel(bool isActuallyMainPage = false)
        {
            // Seeds the list with the usages LoadData already holds. That entry can be null, and
            // RefreshData strips nulls before adding a fresh response.
            _apiDataObjects = new List<ApiBaseObject> { _apiInterface.LoadData(ApiDataTypes.F_GET_USAGES) };
            IsActuallyMainViewModel = isActuallyMainPage;
            _defaultPageTag = GlobalSettings.ACCOUNT_TAG_FIX;
        }

        protected override bool HasFabInternal => false;

        internal override async Task OnAppearing(object navigationInParams)
        {
            PermissionsRequired = CanDisplayConnectionsOnCurrentProduct;
            await base.OnAppearing(navigationInParams);

            // On return navigation, the existing list and filter are kept without a reload.
            if (IsBack)
                return;

            ProgressVisibility = true;
            // Builds the filter from the entry that is still selected, before the first load.
            CreateCallFilter(Filters.FirstOrDefault(y => y.IsSelected)?.Filter ?? -1);
            await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // With no usage on this product there is nothing to fetch, so ReloadData only runs its
            // error branch.
            if (!CanDisplayConnectionsOnCurrentProduct)
            {
                await ReloadData();
                return;
            }

            ChangeViewProgressState(true);

            _apiDataObjects.RemoveAll(item => item == null);
            // The window is one calendar month back. Called on 31 March, AddMonths(-1) clamps to
            // the last day of February.
            DateTime minDate = DateTime.Now.AddMonths(-1);
            var apost = await _apiInterface.GetData(new GetUsages(LastUsedProduct.mMainApiId, LastUsedProduct.mLabel, minDate, DateTime.Now));
            _apiDataObjects.Add(apost);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            if (!CanDisplayConnectionsOnCurrentProduct)
            {
                await CheckAlertsAsync();
                await ShowSurvey();
                ShowError(Str.PAGE_CONNECTIONS_INCORRECT_SERVICE.Value());
                ChangeViewProgressState(false);
                RefreshContent();
                return;
            }

            ChangeViewProgressState(true);
            ConnectionsSourceList.Clear();

            var data = _apiInterface.LoadData(ApiDataTypes.F_GET_USAGES) as GetUsages;
            // A null response fails both tests because the null-propagated comparisons are false.
            // Cached data is accepted even when the error code is nonzero.
            if (data?.ApiDataError.ErrorCode == 0 || data?.ApiDataError.CachedData == true)
            {
                var list = data.GetConnectionsList(mCallFilter);

                foreach (var conn in list)
                {
                    // The linear search by key means records with equal timestamp strings join one
                    // group even when they are not adjacent. Groups therefore keep the order in
                    // which each key first appears.
                    GroupList<string, ItemSecondTileConnections> parentGroup = ConnectionsSourceList.FirstOrDefault(item => item.Key.Equals(conn.mConnectionTimeStampString));

                    if (parentGroup != null)
                    {
                        ItemSecondTileConnections itemToAdd = new ItemSecondTileConnections(conn);
                        // Each title is swapped for a contact name, one awaited lookup per record,
                        // so a long list resolves names serially.
                        itemToAdd.Title = await GetContactName(itemToAdd.Title);
                        parentGroup.Add(itemToAdd);
                        continue;
                    }

                    parentGroup = new GroupList<string, ItemSecondTileConnections>(conn.mConnectionTimeStampString, new List<ItemSecondTileConnections>());
                    ItemSecondTileConnections itemToAdd2 = new ItemSecondTileConnections(conn);
                    itemToAdd2.Title = await GetContactName(itemToAdd2.Title);
                    parentGroup.Add(itemToAdd2);
                    ConnectionsSourceList.Add(parentGroup);
                }
            }

            // Runs whether or not data was usable, so a failed or missing response still reaches
            // the error display.
            ShowError(data);

            if (ConnectionsSourceList.Count == 0)
            {
                // The empty-state view appears only when no error is showing, so the two never
                // overlap.
                NoDataVisibility = ErrorVisibility ? false : true;
            }
            else
            {
                NoDataVisibility = false;
            }

            OnPropertyChanged(nameof(ConnectionsSourceList));

            await CheckAlertsAsync();
            await ShowSurvey();
            ChangeViewProgressState(false);
            RefreshContent();
        }

        /// <summary>
        /// Maps a spinner code to the usage types it covers. For example, 5 yields the three
        /// hotline types, 6 yields the nine mobile types, and -1 or any unknown code yields an
        /// empty list.
        /// </summary>
        void CreateCallFilter(int lConnectionsType)
        {
            mCallFilter = new List<UsageType>();

            switch (lConnectionsType)
            {
                case 1:
                    mCallFilter.Add(UsageType.LOCAL);
                    break;
                case 2:
                    mCallFilter.Add(UsageType.DLD);
                    break;
                case 3:
                    mCallFilter.Add(UsageType.INTERNATIONAL);
                    break;
                case 4:
                    mCallFilter.Add(UsageType.VOIP);
                    break;
                case 5:
                    mCallFilter.Add(UsageType.HOTLINE);
                    mCallFilter.Add(UsageType.HOTLINE_070X);
                    mCallFilter.Add(UsageType.HOTLINE_080X);
                    break;
                case 6:
                    mCallFilter.Add(UsageType.OTHER_MOBILE);
                    mCallFilter.Add(UsageType.ORANGE);
                    mCallFilter.Add(UsageType.PLUS_GSM);
                    mCallFilter.Add(UsageType.T_MOBILE);
                    mCallFilter.Add(UsageType.DIGITAL_POLSAT);
                    mCallFilter.Add(UsageType.PLAY);
                    mCallFilter.Add(UsageType.CENTERNET);
                    mCallFilter.Add(UsageType.MOBYLAND);
                    mCallFilter.Add(UsageType.MOBILE);
                    break;
                case 7:
                    mCallFilter.Add(UsageType.TELEINF);
                    mCallFilter.Add(UsageType.SHORTENDED);
                    mCallFilter.Add(UsageType.AUDIOTEXT);
                    mCallFilter.Add(UsageType.OTHER);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// There is no paging; the whole window arrives in one request.
        /// </summary>
        public override async Task LoadMoreItems() => await Task.FromResult(false);

        public async override void ChangeFilter(ConnectionSpinnerEntry item)
        {
            // Matching is by title, so the argument may be a different instance with the same
            // title. An unknown title is ignored and leaves the current selection untouched.
            ConnectionSpinnerEntry entry = Filters.FirstOrDefault(v => v.Title == item.Title);
            if (entry == null)
                return;

            // Clears every entry first so that exactly one stays selected afterwards.
            foreach (ConnectionSpinnerEntry filterItem in FilterDataset)
            {
                filterItem.IsSelected = false;
            }

            entry.IsSelected = true;
            OnPropertyChanged(nameof(SelectedCategory));
            CreateCallFilter(entry.Filter);
            await ReloadData();
        }

        /// <summary>
        /// True only when product data has no error or is cached, the user's product matches
        /// mMainApiId, and its sub-product matching mSecondApiId has mHasUsage set. The value is
        /// recomputed from LoadData on every read.
        /// </summary>
        private bool CanDisplayConnectionsOnCurrentProduct
        {
            get
            {
                var productData = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
                if (productData == null || (productData.ApiDataError.ErrorCode != 0 && !productData.ApiDataError.CachedData))
                    return false;

                var evProd = productData.UserProductList.FirstOrDefault(item => item.mMainApiId.Equals(LastUsedProduct.mMainApiId));
                if (evProd == null)
                    return false;

                return evProd.mProductsList.FirstOrDefault(item => item.mSecondApiId.Equals(LastUsedProduct.mSecondApiId))?.mHasUsage ?? false;
            }
        }
    }
}
