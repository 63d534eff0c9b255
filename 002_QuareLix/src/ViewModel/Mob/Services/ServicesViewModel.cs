/*
 * View model of the services screen. It loads product data through the API layer and builds a
 * deduplicated, title-sorted list of category tiles with three categories pinned first. It also
 * navigates to a category or a product on request. OnAppearing chooses between RefreshData, which
 * can refetch from the API, and ReloadData, which rebuilds the tiles from loaded data. A product
 * stored by Prepare is opened once RefreshData finishes.
 */
namespace QuareLix.ViewModel.Mob.Services
{
    using QuareLix.Controls;
    using QuareLix.DataModel.Api;
    using QuareLix.DataModel.Api.ApiAppObjects.Mob;
    using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
    using QuareLix.Navigation.Bundle;
    using QuareLix.Tiles;
    using QuareLix.Utils;
    using QuareLix.View.Mob.Services;
    using Plugin.DeviceInfo.Abstractions;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::System.Windows.Input;
    using Xamarin.Forms;

    public class ServicesViewModel : BaseMainViewModel
    {
        public ICommand GoToMyActiveServicesCommand { get; set; }

        private ObservableCollection<CategoryTile> _categoriesList = new ObservableCollection<CategoryTile>();
        private bool _isContentLoaded;
        private GetProductData.Product _navigateToProduct;

        public ServicesViewModel()
        {
            // Seeds the request list with the product data the API layer already holds; if that
            // entry is null, RefreshData removes it.
            cgf = new List<ApiBaseObject>();
            cgf.Add(_apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA));
            _defaultPageTag = GlobalSettings.SERVICES_TAG;
            GoToMyActiveServicesCommand = new Command(async () => await GoToCategory(null));
        }

        public override void Prepare(NavigationBundle bundle)
        {
            var prodBundle = bundle as ProductBundle;

            if (prodBundle == null)
            {
                return;
            }

            // Remembered until the next RefreshData, which navigates to it once and then clears
            // it. A bundle of another type leaves any earlier value in place.
            _navigateToProduct = prodBundle.Product;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ExtendedChangeViewProgressState(true);

            // While a services status change is recorded, the cached product data is dropped so
            // that it is fetched again. Once more than RefreshingServicesAfterChangedStatus
            // minutes have passed since the round-trip ("O") timestamp, the record is removed and
            // later refreshes stop invalidating the cache.
            if (MOSetting.TimestampChangeServicesStatus.IsDefined)
            {
                cgf.Clear();
                await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_PRODUCT_DATA);
                var format = "O";
                var dt = DateTime.ParseExact(MOSetting.TimestampChangeServicesStatus, format, global::System.Globalization.CultureInfo.InvariantCulture);
                var timestampDifference = (DateTime.Now - dt).TotalMinutes;
                if (timestampDifference > GlobalSettings.RefreshingServicesAfterChangedStatus)
                {
                    MOSetting.TimestampChangeServicesStatus.Remove();
                }
            }

            cgf.RemoveAll(item => item == null);

            var getData = cgf.FirstOrDefault(x => x is GetProductData);
            // Only when no product data object is present is a request built for the last used
            // product and sent, and the result replaces the list.
            if (getData == null)
            {
                getData = new GetProductData(LastUsedProduct.mSecondApiId);
                cgf.Add(getData);
                cgf = await _apiInterface.GetData(cgf);
            }


            await GetData(authInfo);
            await ReloadData();

            if (_navigateToProduct != null)
            {
                await NavigationService.NavigateAsync<ServiceDetailsPageMob>(new ProductBundle(_navigateToProduct) as NavigationBundle);
                _navigateToProduct = null;
            }
        }

        public override async Task ReloadData()
        {
            ExtendedChangeViewProgressState(true);

            var productServicesAndCategories = _apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData;

            if (productServicesAndCategories != null)
            {
                // Tiles are rebuilt only on success or when cached data is reported; otherwise the
                // previous tiles stay.
                if (productServicesAndCategories.ApiDataError.ErrorCode == 0 || productServicesAndCategories.ApiDataError.CachedData)
                {
                    CategoriesList = new ObservableCollection<CategoryTile>();
                    foreach (var categoryName in productServicesAndCategories.CategoriesList)
                    {
                        // Names that are null or already present are skipped, so each title
                        // appears once.
                        if (categoryName.name != null && CategoriesList.FirstOrDefault(x => x.Title == categoryName.name) == null)
                        {
                            CategoriesList.Add(new CategoryTile()
                            {
                                Title = categoryName.name,
                                GoToCategoryCommand = new Command<CategoryTile>(async (cat) => await GoToCategory(cat))
                            });
                        }
                    }

                    // Sorted by title with the default string comparer before the pinned
                    // categories are moved to the front.
                    CategoriesList = new ObservableCollection<CategoryTile>(CategoriesList.OrderBy(x => x.Title).ToList());
                }
            }

            ReoderingCategoryList();
            OnPropertyChanged("HasCategories");

            ShowError(productServicesAndCategories, false, null);

            await base.ReloadData();

            ChangeViewProgressState(false);

            // A pending account code question is shown after the progress indicator is hidden and
            // before the content is marked as loaded.
            if (_pendingCodeAccountQuestion)
                await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
            
            ExtendedChangeViewProgressState(false);
        }

        /// <summary>
        /// A null category comes from GoToMyActiveServicesCommand; for any other category, its
        /// title goes into the tracked label.
        /// </summary>
        private void SendFiltrToAnalytics(CategoryTile selectedCategory)
        {
            if (selectedCategory == null)
            {
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.filtr.{Str.MyActiveServices.Value()}");
            }
            else
            {
                _analyticsService.TrackAction("Click", "Usługi", $"usługi.aktywuj.filtr.{selectedCategory.Title}");
            }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Returning from the account code tile only clears the flag and skips any reload. Back
            // navigation rebuilds the tiles from loaded data, and any other appearance runs a full
            // refresh.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                await Task.Delay(50);
                return;
            }

            if (IsBack)
            {
                await ReloadData();
                return;
            }

            CheckShowAutoLogInfo();
            await RefreshData();
        }

        private void ExtendedChangeViewProgressState(bool isProgress)
        {
            ChangeViewProgressState(isProgress);
            // Content counts as loaded only after progress ends, and IsContentVisible requires
            // this as well.
            _isContentLoaded = !isProgress;
            OnPropertyChanged("IsContentVisible");
        }

        public bool HasCategories
        {
            get { return CategoriesList.Any(); }
        }

        public ObservableCollection<CategoryTile> CategoriesList
        {
            get { return _categoriesList; }
            set { SetProperty(ref _categoriesList, value); }
        }

        public bool IsContentVisible
        {
            get { return _isContentLoaded && !ProgressVisibility && !ErrorVisibility && !AutoLogAccountTileVisibility; }
        }

        private async Task GoToCategory(CategoryTile category)
        {
            SendFiltrToAnalytics(category);
            await NavigationService.NavigateAsync<ServicesCategoryPage>(new CategoryBundle(category) as NavigationBundle);
        }

        /// <summary>
        /// Moves Internet, Połączenia and SMS-y/MMS-y to indexes 0, 1 and 2 in that order, and
        /// skips any that are absent. For example, sorted [X, Internet, SMS-y/MMS-y] becomes
        /// [Internet, X, SMS-y/MMS-y].
        /// </summary>
        private void ReoderingCategoryList()
        {
            ChangeOrderOfSingielCategory("Internet", 0);
            ChangeOrderOfSingielCategory("Połączenia", 1);
            ChangeOrderOfSingielCategory("SMS-y/MMS-y", 2);
        }

        private void ChangeOrderOfSingielCategory(string categoryName, int newIndex)
        {
            var item = CategoriesList.FirstOrDefault(x => x.Title == categoryName);
            if (item != null)
            {
                int oldIndex = CategoriesList.IndexOf(item);
                var category = CategoriesList[oldIndex];
                CategoriesList.RemoveAt(oldIndex);
                // The index is clamped to the count after removal, so a target past the end
                // appends. For example, with two tiles a move to index 2 lands at index 1.
                CategoriesList.Insert(Math.Min(newIndex, CategoriesList.Count), category);
            }
        }
    }

    /// <summary>
    /// Dropdown binding context that adds a Parameter and a selection flag to
    /// FakeDropdownBindingContext.
    /// </summary>
    public sealed class FakeDropdownWithParamBindingContext : FakeDropdownBindingContext
    {
        public Parameter FakeDropParameter { get; set; }

        public bool IsSelected { get; set; }
    }
}
