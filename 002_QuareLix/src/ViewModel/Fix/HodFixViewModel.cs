/*
 * Lists the active user's services as TileDamageService tiles and opens the test page for the one
 * picked. RefreshData fetches customer auth data and product data for the last used product,
 * checks that a customer id came back and then calls ReloadData, which builds the list from the
 * loaded product data. Back navigation skips the fetch and rebuilds from data already loaded.
 * IsContentVisible is derived from the error, progress and no-data flags and the list, and
 * RefreshProgressVisibility raises its change after those are set.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Fix;

namespace QuareLix.ViewModel.Fix
{
    public class HodFixViewModel : BaseMainViewModel
    {
        private ObservableCollection<TileDamageService> _serviceList = new ObservableCollection<TileDamageService>();

        public ObservableCollection<TileDamageService> ServiceList
        {
            get => _serviceList;
            set => SetProperty(ref _serviceList, value);
        }

        /// <summary>
        /// Set in RefreshData and handed to every tile, so a rebuild after back navigation reuses
        /// the value from the last refresh.
        /// </summary>
        private GetCustomerAuthData _getCustomerAuthData;

        public bool IsContentVisible
        {
            get { return !ErrorVisibility && !ProgressVisibility && !NoDataVisibility && ServiceList.Any(); }
        }

        private bool _noDataVisibility;

        public bool NoDataVisibility
        {
            get => _noDataVisibility;
            set => SetProperty(ref _noDataVisibility, value);
        }

        public HodFixViewModel()
        {
            cgf = new global::System.Collections.Generic.List<DataModel.Api.ApiBaseObject>
            {
                _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA),
                _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA)
            };

            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // When CheckIfGoToCorrectPage returns true, nothing else here runs.
            if (await CheckIfGoToCorrectPage() == true) return;

            if (IsBack)
            {
                await ReloadData();

                return;
            }

            CheckShowAutoLogInfo();

            await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            RefreshProgressVisibility(true);
            NoDataVisibility = false;

            // Drops any null entries, such as LoadData results that were null when the constructor
            // added them.
            cgf.RemoveAll(item => item == null);

            // With no last used product, nothing is fetched and the no-data view is shown when the
            // list is empty.
            if (LastUsedProduct != null)
            {
                HideError();

                var lReqList = new global::System.Collections.Generic.List<ApiBaseObject>
                {
                    new GetCustomerAuthData(),
                    new GetProductData(new global::System.Collections.Generic.List<string>{LastUsedProduct.mMainApiId})
                };

                await _apiInterface.GetData(lReqList);
                await GetData(authInfo);

                // The auth data is read back through LoadData only after both requests have been
                // awaited.
                _getCustomerAuthData = _apiInterface.LoadData(ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA) as GetCustomerAuthData;

                if(_getCustomerAuthData != null)
                {
                    // A successful or cached result without a customer id counts as a failure: the
                    // default error is shown, progress stops and the list is not rebuilt.
                    if (_getCustomerAuthData.ApiDataError.ErrorCode == 0 ||
                        _getCustomerAuthData.ApiDataError.CachedData == true)
                    {
                        if (string.IsNullOrEmpty(_getCustomerAuthData.CustomerId) == true)
                        {
                            ShowError(Str.LoadErrorDefaultContent.Value());
                            ChangeViewProgressState(false);

                            return;
                        }
                    }
                }

                // Reached when the auth data is missing, failed without cache, or has a customer
                // id. The object, which may be null, goes to ShowError, and the list is rebuilt in
                // every case.
                ShowError(_getCustomerAuthData);

                await ReloadData();
            }
            else
            {
                NoDataVisibility = ServiceList.Count == 0;
                RefreshProgressVisibility(false);
            }
        }

        public override async Task ReloadData()
        {
            var lData = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;

            if (lData != null)
            {
                // The list is rebuilt only from error-free or cached product data; otherwise the
                // previous tiles stay.
                if (lData.ApiDataError.ErrorCode == 0 ||
                    lData.ApiDataError.CachedData == true)
                {
                    ShowListOfServices(lData);
                }
            }

            // A missing product data object is reported by its data type instead.
            if (lData == null)
                ShowError(null, false, ApiDataTypes.F_GET_PRODUCT_DATA);
            else
                ShowError(lData);

            // Set before RefreshProgressVisibility, so IsContentVisible is recomputed with the
            // final no-data state.
            NoDataVisibility = ServiceList.Count == 0;

            await base.ReloadData();
            RefreshProgressVisibility(false);
        }

        private void RefreshProgressVisibility(bool inProgress)
        {
            ChangeViewProgressState(inProgress);
            OnPropertyChanged(nameof(IsContentVisible));
        }

        private void ShowListOfServices(GetProductData productData)
        {
            User user = _userManager.ActiveUser;

            // With no products the method returns early, and ServiceList keeps its previous tiles.
            if (user.mProductsList.Count == 0)
            {
                return;
            }

            // Products without full data or marked excluded are dropped, and the rest are sorted
            // by title. For example, products titled Z, one with no full data, and M give the
            // tiles M then Z.
            var itemList = user.mProductsList
                .Select(product =>
                    new
                    {
                        product,
                        fullProduct = productData.GetFullProduct(product.mSecondApiId)
                    })
                .Where(v => v.fullProduct != null && v.fullProduct.IsExcluded() == false)
                .Select(t => new TileDamageService
                {
                    ThemedIconSource = ProductImageUtils.GetImageForProduct(t.product.mProductId, user.mUserType),
                    Title = t.fullProduct.mProductName,
                    Number = t.fullProduct.mProductNumber,
                    CustomerAuthData = _getCustomerAuthData,
                    ProductData = productData,
                    FixFullProductItem = t.fullProduct,
                    UserProductItem = t.product
                })
                .ToList();

            ServiceList =
                new ObservableCollection<TileDamageService>(
                    itemList.OrderBy(x => x.Title).ToList());
        }

        public async Task DamageServiceItemSelection(TileDamageService item)
        {
            // The selected tile goes into the bundle with false as the second argument.
            await NavigationService.NavigateAsync<HoDServiceTestPageFix>(new HoDBundle(item, false));
        }
    }
}
