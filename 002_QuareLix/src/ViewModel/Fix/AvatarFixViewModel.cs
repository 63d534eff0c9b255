/*
 * Backs the profile header for the fix section by loading profile and product data and turning the
 * results into the phone number, picture, display name and tariff title. The constructor wires the
 * case and order navigation commands, sets which sections show, and seeds the shared request list
 * cgf. RefreshData adds any missing request to cgf and sends the whole list through GetData. It
 * then awaits ReloadData, which reads the results back through LoadData and fills the bound
 * properties. When the error flag is set, ReloadData shows a snackbar whose action runs
 * RefreshData again.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.Helpers;
using QuareLix.ViewModel.CommonModel;
using QuareLix.View.Fix;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;


namespace QuareLix.ViewModel.Fix
{
	public class AvatarFixViewModel : AvatarViewModel
	{
		public AvatarFixViewModel()
		{
            OpenCaseCommand = new Command(OpenCase);
            OpenOrderCommand = new Command(OpenOrder);

            NavAvatarButtonIsVisible = false;
            EndDateOfContractIsVisible = false;

            IsAssentsVisible = false;
            IsCaseVisible = true;
            IsOrderVisible = true;
            IsTariffVisible = false;

            // The product request is limited to the main id of LastUsedProduct, the same product
            // whose tariff ReloadData looks up later.
            cgf = new List<ApiBaseObject>() { new GetProfileData(), new GetProductData(new List<string> { LastUsedProduct.mMainApiId }) };
		}

        public async override Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            // Null entries are removed first so that GetData receives only real requests.
            cgf.RemoveAll(item => item == null);

            GetProfileData profileData = _apiInterface.LoadData(ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData;
            // When the stored profile result is absent or failed, a profile request is queued only
            // if cgf does not already hold one. A failed result object is reused; a new one is
            // created only when there is nothing stored.
            if (profileData == null || profileData.ApiDataError.ErrorCode != 0)
            {
                if (cgf.FirstOrDefault(x => x is GetProfileData) == null)
                {
                    cgf.Add(profileData ?? new GetProfileData());
                }
            }

            GetProductData productDat = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
            if (productDat == null || productDat.ApiDataError.ErrorCode != 0)
            {
                if (cgf.FirstOrDefault(x => x is GetProductData) == null)
                { 
                    cgf.Add(productDat ?? new GetProductData(new List<string> { LastUsedProduct.mMainApiId }));
                }
            }

            // All queued requests go out in one call, and ReloadData then reads the responses back
            // through LoadData rather than from this call's return value.
            await _apiInterface.GetData(cgf);

            await ReloadData();
        }

        public async override Task ReloadData()
        {
            IsHeaderVisible = true;

            GetProfileData profileData = _apiInterface.LoadData(ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData;
            if (profileData != null)
            {
                // Cached data is shown even when the error code is nonzero.
                if (profileData.ApiDataError.ErrorCode == 0 || profileData.ApiDataError.CachedData)
                {
                    string phoneNumber = profileData.Contact?.phoneNumber;
                    if (!string.IsNullOrEmpty(phoneNumber))
                    {
                        Phone = _userManager.ActiveUser.mIsMagnum
                        ? TelephoneNumberFormatter.Convert(phoneNumber, true)
                        : TelephoneNumberFormatter.Convert(phoneNumber, false);
                    }
                    // The picture is fetched only once, and later reloads keep it. phoneNumber may
                    // be null or empty here, because this call is outside the check above.
                    if(BigUserImage == null)
                    {
                        BigUserImage = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(phoneNumber, false, true);
                    }
                    var individual = profileData.Party?.individual;
                    if (individual != null)
                    {
                        string[] personName = { individual.firstName, individual.lastName };
                        // Blank parts are skipped. For example, firstName "Anna" with a null
                        // lastName gives "Anna" with no trailing space.
                        Name = string.Join(" ", personName.Where(n => !string.IsNullOrWhiteSpace(n)));
                    }
                    else
                    {
                        var organization = profileData.Party?.organization;
                        if (organization != null)
                        {
                            var orgNameToSplit = string.Empty;
                            if (!string.IsNullOrEmpty(organization.legalName))
                            {
                                orgNameToSplit = organization.legalName;
                            }
                            // The organization branch runs only when there is no individual. An
                            // empty legalName leaves Name as an empty string.
                            Name = orgNameToSplit.TrimStart().TrimEnd();
                        }
                    }
                }
            }
            ShowError(profileData);

            // Without products there is no plan to show, so this stops the progress and returns
            // before the snackbar below.
            if (!_userManager.ActiveUser.mProductsList.Any())
            {
                ChangeViewProgressState(false);
                return;
            }

            GetProductData products = _apiInterface.LoadData(ApiDataTypes.F_GET_PRODUCT_DATA) as GetProductData;
            if (products != null)
            {
                if (products.ApiDataError.ErrorCode == 0 || products.ApiDataError.CachedData)
                {
                    // The lambda lets a single return leave all three nested loops at the first
                    // match. The main id is matched case-sensitively and the second id ignoring
                    // case. Whichever of the two keys comes first in mProductDescription sets
                    // TariffTitle. If nothing matches, TariffTitle keeps its previous value.
                    Action getName = () =>
                    {
                        foreach (FixEvidenceProduct item in products.UserProductList)
                        {
                            if (item.mMainApiId.Equals(LastUsedProduct.mMainApiId))
                            {
                                foreach (FixProduct product in item.mProductsList)
                                {
                                    if (product.mSecondApiId.Equals(LastUsedProduct.mSecondApiId, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        foreach (KeyValuePair<string, string> description in product.mProductDescription)
                                        {
                                            if (description.Key.Equals("Plan taryfowy", StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                TariffTitle = description.Value;
                                                return;
                                            }
                                            if (description.Key.Equals("Prędkość pobierania", StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                TariffTitle = description.Value;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    };

                    getName();
                }
            }

            ShowError(products);

            if (ErrorVisibility)
            {
                // The retry action runs a full RefreshData and then hides the snackbar.
                ShowSnackBar(
                WordingExtension.Value(Str.LoadErrorDefaultTitle),
                new Command(async () =>
                {
                    await RefreshData();
                    HideSnack();
                }),
                            WordingExtension.Value(Str.Refresh), 4000);

                // ErrorVisibility is cleared so that the next reload starts without a stale error
                // flag, and the header stays hidden until then.
                IsHeaderVisible = false;
                ErrorVisibility = false;
            }

            ChangeViewProgressState(false);
        }

        private async void OpenCase()
        {
            await NavigationService.NavigateAsync<MoreCasesFixPage>(null, false, true);
        }

        private async void OpenOrder()
        {
            await NavigationService.NavigateAsync<MoreOrdersFixPage>(null, false, true);
        }
	}
}
