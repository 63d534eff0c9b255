/*
 * Builds the grouped list of service tiles for a services page from product data that the API
 * interface loads synchronously. Prepare may store a selected category from a CategoryBundle
 * before the page appears; OnAppearing then calls ReloadData. When no category is stored,
 * ReloadData groups products from every package, skipping statuses d and u. When a category is
 * stored, it builds one group from that category's products, skipping status 0, p and u. Each
 * reload sets the page title through SetPageTitle and toggles the progress and no-data flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects;
using Teldero = QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.View.Mob.Services;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob.Services
{
    public class ServicesCategoryViewModel : BaseViewModel
    {
        private ObservableCollection<GroupList<string, ServiceTile>>
            _servicesList = new ObservableCollection<GroupList<string, ServiceTile>>();

        /// <summary>
        /// Null unless Prepare received a CategoryBundle; null selects the all-categories branch of
        /// ReloadData.
        /// </summary>
        private CategoryTile _selectedCategory;
        private bool _noDataVisibility;

        public ServicesCategoryViewModel()
        {
            // One command instance is shared by every tile, so each tile opens the details page
            // for its own ProductItem.
            ShowDetailsCommand = new Command<ServiceTile>(
                async tile => await NavigationService.NavigateAsync<ServiceDetailsPageMob>(
                    new ProductBundle(tile.ProductItem), false, true));
        }

        public ICommand ShowDetailsCommand { get; protected set; }
        /// <summary>
        /// Optional callback supplied by the view; left unset, the title is simply not updated.
        /// </summary>
        public Action<string> SetPageTitle { get; set; }

        public ObservableCollection<GroupList<string, ServiceTile>> ServicesList
        {
            get { return _servicesList; }
            set { SetProperty(ref _servicesList, value); }
        }


        public bool NoDataVisibility
        {
            get { return _noDataVisibility; }
            set { SetProperty(ref _noDataVisibility, value); }
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // The list is rebuilt on every appearance, not just the first.
            await ReloadData();
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type leaves the previously stored category unchanged.
            if (!(bundle is CategoryBundle data))
                return;
            _selectedCategory = data.Category;
        }

        public override Task ReloadData()
        {
            ChangeViewProgressState(true);
            // A fresh collection per reload discards groups from the previous load before new ones
            // are added.
            ServicesList = new ObservableCollection<GroupList<string, ServiceTile>>();

            var api = _apiInterface.LoadData(ApiDataTypes.M_GET_PRODUCT_DATA) as GetProductData;

            // Cached data is shown even when the error code is non-zero; a failed, uncached load
            // falls through to the empty state.
            if (api != null && (api.ApiDataError.ErrorCode == 0 || api.ApiDataError.CachedData))
            {
                if (api.PackagesDictionary == null)
                {
                    ShowNoData(true);
                }
                else
                {
                    if (_selectedCategory == null)
                    {
                        foreach (var package in api.PackagesDictionary)
                        {
                            // Groups are keyed by package name, so two packages with the same name
                            // share one group.
                            var group =
                                ServicesList.FirstOrDefault(item => item.Key.Equals(package.Key.mName));

                            // A category with no products is skipped; without this check the loop
                            // below would throw on a null product list.
                            if (package.Value == null || !package.Value.Any())
                                continue;

                            if (group == null)
                                group = new GroupList<string, ServiceTile>(package.Key.mName,
                                    new List<ServiceTile>());

                            foreach (var product in package.Value)
                            {
                                if (product.mCurrentStatus == Teldero.productStatus.d ||
                                    product.mCurrentStatus == Teldero.productStatus.u)
                                    continue;
                                group.Add(new ServiceTile(product) {ShowDetailsCommand = ShowDetailsCommand});
                            }

                            // A group whose name is already listed had its tiles appended in place
                            // and is not added a second time.
                            if (group.Any() && ServicesList.FirstOrDefault(item => item.Key.Equals(package.Key.mName)) ==
                                null)
                            {
                                // Only the final tile of each group is flagged, for example the
                                // third tile when a group ends up with three.
                                group.Last().IsLast = true;
                                ServicesList.Add(group);
                            }
                        }

                        SetPageTitle?.Invoke(Str.MyActiveServices.Value());
                    }
                    else
                    {
                        // With no match, FirstOrDefault yields a default pair whose Key is null,
                        // which the next check rejects.
                        var services = api.PackagesDictionary.FirstOrDefault(item => item.Key.mName ==
                                                                                     _selectedCategory.Title);
                        if (services.Key != null && services.Value != null)
                        {
                            var ticketGroupItems =
                                new GroupList<string, ServiceTile>(services.Key.mName, new List<ServiceTile>());

                            foreach (var product in services.Value)
                            {
                                // The filter here differs from the all-categories branch: status 0
                                // and p are dropped, while d is kept.
                                if (product.mCurrentStatus == 0 ||
                                    product.mCurrentStatus == Teldero.productStatus.p ||
                                    product.mCurrentStatus == Teldero.productStatus.u)
                                    continue;

                                ticketGroupItems.Add(new ServiceTile(product)
                                    {ShowDetailsCommand = ShowDetailsCommand});
                            }

                            if (ticketGroupItems.Any())
                            {
                                ticketGroupItems.Last().IsLast = true;
                                ServicesList.Add(ticketGroupItems);
                            }
                        }

                        SetPageTitle?.Invoke(Str.ServicesForActivation.Value());
                    }
                }
            }

            // The flag is recomputed from the final list, so it is true whenever no group survived
            // filtering, whatever path was taken.
            ShowNoData(ServicesList.Count == 0);
            ChangeViewProgressState(false);
            // All work above runs synchronously; the returned task has already completed.
            return Task.FromResult(false);
        }

        private void ShowNoData(bool isEmpty)
        {
            NoDataVisibility = isEmpty;
        }
    }
}
