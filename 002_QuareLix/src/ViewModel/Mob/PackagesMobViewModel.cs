/*
 * Shows the package groups of the last used mobile product as tappable tiles, followed by a final
 * tile that opens the connection list. On a visit that is not a return, OnAppearing calls
 * RefreshData. RefreshData builds the request list, adding a packages request only for non-prepaid
 * contracts plus the contract data. It fetches everything through _apiInterface.GetData and then
 * calls ReloadData. ReloadData reads the cached packages and fills SecondTileElements. bIsContent
 * is computed, so it is notified by hand after each change to the progress state or the tiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace QuareLix.ViewModel.Mob
{
    public class PackagesMobViewModel : BaseMainViewModel
    {
        private ObservableCollection<ItemFirstTilePackageGroup> _secondTileElements = new ObservableCollection<ItemFirstTilePackageGroup>();

        public ObservableCollection<ItemFirstTilePackageGroup> SecondTileElements
        {
            get { return _secondTileElements; }
            set { SetProperty(ref _secondTileElements, value); }
        }

        /// <summary>
        /// Computed from two other values, so nothing raises its change automatically; RefreshData
        /// and ReloadData call OnPropertyChanged("bIsContent") explicitly.
        /// </summary>
        public bool bIsContent => !ProgressVisibility && SecondTileElements.Any();

        public PackagesMobViewModel()
        {
            // The entry returned by LoadData may be null; RefreshData removes null entries before
            // the list is used.
            _dataUrlsList = new List<ApiBaseObject>
            {
                _apiInterface.LoadData(ApiDataTypes.M_GET_PACKAGES)
            };
            _defaultPageTag = GlobalSettings.ACCOUNT_TAG;

            IsTopLevelPage = true;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            // Cleared first because ReloadData only appends tiles; without this, each refresh
            // would add a second copy.
            SecondTileElements = new ObservableCollection<ItemFirstTilePackageGroup>();
            OnPropertyChanged("bIsContent");

            _dataUrlsList.RemoveAll(item => item == null);

            // The contract data is read from cache. When it is not a GetContractData object, no
            // requests are added and only the existing entries are sent.
            if (_apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) is GetContractData contractData)
            {
                // Prepaid contracts get no new GetPackages request. A packages request that is
                // already in the list is left in place either way.
                if (!contractData.GetMobileContractType().Equals(MobileContractType.Prepaid))
                {
                    //not prepayd
                    var packageListElement = _dataUrlsList.FirstOrDefault(x => x is GetPackages);
                    if (packageListElement == null)
                    {
                        //if null adding new
                        packageListElement = new GetPackages(LastUsedProduct.mSecondApiId);
                        _dataUrlsList.Add(packageListElement);
                    }
                }

                //Adding account details data to cache
                if (_dataUrlsList.FirstOrDefault(x => x is GetContractData) == null)
                {
                    _dataUrlsList.Add(contractData);
                }
            }

            // The list is replaced by the returned objects, so the next refresh starts from those
            // entries.
            _dataUrlsList = await _apiInterface.GetData(_dataUrlsList);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            var packageObject = _apiInterface.LoadData(ApiDataTypes.M_GET_PACKAGES) as GetPackages;
            // Package tiles are built on success, or on an error that still carries cached data.
            if (packageObject != null && (packageObject.ApiDataError.ErrorCode == 0 || packageObject.ApiDataError.CachedData))
            {
                var packages = packageObject.GetPackagesList();
                CreateItemFirstTile(packages);
            }
            else
            {
                // Without usable package data, only the connection details tile is shown.
                SecondTileElements.Add(new ItemFirstTilePackageGroup(Str.PagePackagesDetailsLabelTitle.Value(), "", "")
                {
                    TapCommand = new Command(ShowConnectionDetails)
                });
            }

            ShowError(packageObject);

            await base.ReloadData();

            ChangeViewProgressState(false);
            OnPropertyChanged("bIsContent");

            // An account code question put off during loading is asked only after the tiles are in
            // place.
            if (_pendingCodeAccountQuestion)
            {
                await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
            }
        }

        private void CreateItemFirstTile(List<PackageGroupData> packageGroupList)
        {
            foreach (var packageGroup in packageGroupList)
            {
                // Groups that are hidden, have no title or have no usage text are left out.
                if (packageGroup.mVisibility && packageGroup.mTitle != null && !string.IsNullOrEmpty(packageGroup.mPackageUsage))
                {
                    // TryGetValue sets the out value to null when the key is missing, so the
                    // default is assigned again afterwards.
                    var packageGroupOverAmount = "0 zł";
                    if (!packageGroup.mValues.TryGetValue(Str.vIDPMOverAmount.Value(), out packageGroupOverAmount))
                    {
                        packageGroupOverAmount = "0 zł";
                    }
                    // Example: the tile title has its first letter capitalized, the second line is
                    // the usage label plus the usage text, and the third line is the over-amount
                    // label plus the value (or "0 zł").
                    SecondTileElements.Add(new ItemFirstTilePackageGroup(StringUtil.FirstLetterToUpper(packageGroup.mTitle), Str.PagePackagesAgregateLabelDescription.Value() + " " + StringUtil.FirstLetterToUpper(packageGroup.mPackageUsage), Str.vIDPMOverAmount.Value() + " " + packageGroupOverAmount)
                    {
                        TapCommand =
                            new Command(v =>
                            {
                                ShowPackageDetails(packageGroup);
                            })
                    });
                }
            }
            // The connection details tile is always added last, after all package groups.
            SecondTileElements.Add(new ItemFirstTilePackageGroup(Str.PagePackagesDetailsLabelTitle.Value(), "", "")
            {
                TapCommand = new Command(ShowConnectionDetails)
            });
        }

        /// <summary>
        /// Declared async void to serve as a command handler, so the caller cannot observe any
        /// exception. Tracking runs after the navigation completes.
        /// </summary>
        private async void ShowConnectionDetails()
        {
            await NavigationService.NavigateAsync<ConnectionsPage>();
            _analyticsService.TrackAction("Click", "Wykaz Połączeń", "wykaz połaczeń.szczegóły");
        }

        private async void ShowPackageDetails(PackageGroupData packageGroup)
        {
            SendTrackAction(packageGroup);
            await NavigationService.NavigateAsync<PackageDetailsPageMobile>(new PackageGroupBundle(packageGroup));
        }

        private void SendTrackAction(PackageGroupData packageGroup)
        {
            string title;
            // "Minuty" and "Internet" get their own tracking labels. Any other code is tracked
            // with the SMS/MMS label.
            if (packageGroup.mApiCode.Equals("Minuty"))
            {
                title = "wykaz połaczeń.minuty";
            }
            else if (packageGroup.mApiCode.Equals("Internet"))
            {
                title = "wykaz połaczeń.interent";
            }
            else
            {
                title = "wykaz połaczeń.sms_mms";
            }
            _analyticsService.TrackAction("Click", "Wykaz Połączeń", title);
        }

        /// <summary>
        /// No floating action button is shown on this page.
        /// </summary>
        protected override bool HasFabInternal => false;

        internal async override Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Returning from a details page keeps the existing tiles, with no auto-login check and
            // no reload.
            if (IsBack)
            {
                return;
            }
            CheckShowAutoLogInfo();
            await RefreshData();
        }
    }
}
