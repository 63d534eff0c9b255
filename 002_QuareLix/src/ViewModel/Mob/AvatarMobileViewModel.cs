/*
 * Builds the mobile account screen from two API objects, contract data and addresses, and wires
 * three commands that open the cases, consents and tariff pages and log a click. The constructor
 * seeds a shared request list from the API layer's stored objects. RefreshData fills in any
 * missing requests, sets the same auth state on all of them, fetches them, then calls ReloadData.
 * ReloadData reads the stored results again through LoadData and sets phone, picture, tariff,
 * loyalty end date, holder name and person of contract. It then shows errors and clears the
 * progress state that RefreshData turned on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Helpers;
using QuareLix.Services;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace QuareLix.ViewModel.Mob
{
    internal class AvatarMobileViewModel : AvatarViewModel
    {

        /// <summary>
        /// Hides the avatar nav button and the order section on this screen. The list entries come
        /// straight from LoadData and may be null, which RefreshData removes before use.
        /// </summary>
        public AvatarMobileViewModel()
        {
            OpenCaseCommand = new Command(OpenCase);
            OpenAssentsCommand = new Command(OpenAssents);
            OpenDetailsCommand = new Command(OpenDetails);
            
            NavAvatarButtonIsVisible = false;
            IsOrderVisible = false;

            cgf = new List<ApiBaseObject>
            {
                _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA),
                _apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES)
            };
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // Drops null entries so the type checks below can recreate missing requests for the
            // last used product instead of passing nulls to GetData.
            cgf.RemoveAll(item => item == null);

            var existingGetAddresses = cgf.FirstOrDefault(x => x is GetAddresses);
            if (existingGetAddresses == null)
            {
                existingGetAddresses = new GetAddresses(LastUsedProduct.mSecondApiId);
                cgf.Add(existingGetAddresses);
            }

            var existingGetContractData = cgf.FirstOrDefault(x => x is GetContractData);
            if (existingGetContractData == null)
            {
                existingGetContractData = new GetContractData(LastUsedProduct.mSecondApiId);
                cgf.Add(existingGetContractData);
            }

            // Every request gets the same auth state: with authInfo each one is authorized,
            // without it each one is unauthorized, so an earlier authorization does not carry
            // over.
            if (authInfo != null)
            {
                foreach (var item in cgf)
                {
                    item.Authorize(authInfo);
                }
            }
            else
            {
                foreach (var item in cgf)
                {
                    item.UnAuthorize();
                }
            }

            // GetData fetches the whole list in one await; ReloadData then reads the results
            // through LoadData rather than from this list.
            await _apiInterface.GetData(cgf);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            var personOfContractTemp = string.Empty;
            var getContractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
            // Cached data counts as usable even when ErrorCode is non-zero; otherwise the end-date
            // row is hidden and only the error is shown.
            if (getContractData != null && (getContractData.ApiDataError.ErrorCode == 0 || getContractData.ApiDataError.CachedData))
            {
                var number = getContractData.Contract.msisdn;
                if (!string.IsNullOrEmpty(number))
                {
                    Phone = TelephoneNumberFormatter.Convert(number, true);
                }

                // Once a picture is set, later reloads skip the fetch and keep that image.
                if (BigUserImage == null)
                {
                    var userImageSource = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(number, true, true);
                    BigUserImage = userImageSource;
                }

                if (!string.IsNullOrEmpty(getContractData.TraiffPlanName))
                {
                    TariffTitle = getContractData.TraiffPlanName;
                }

                // The contract name is the first choice for person of contract; the address list
                // only fills it when this is null or empty.
                personOfContractTemp = getContractData.Contract.contractName;
                var loyaltyEndDate = getContractData.GetLoyaltyEndDate;
                if (!string.IsNullOrEmpty(loyaltyEndDate))
                {
                    var numberDaysLeft = 0;
                    var displayExtra = string.Empty;
                    var loyaltyEndDateConv = Convert.ToDateTime(loyaltyEndDate).Date;
                    // Both sides are whole dates, so the result is whole days. An end date 10 days
                    // after today gives 10 and a suffix of " (10 " plus the localized day word and
                    // ")". Today or a past date gives 0 or less, so no suffix is added.
                    numberDaysLeft = (int)(loyaltyEndDateConv.Subtract(DateTime.Now.Date)).TotalDays;
                    if (numberDaysLeft > 0)
                    {
                        displayExtra = " (" + numberDaysLeft + " " + StringHelper.LocalizeNumerals(numberDaysLeft, Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value()) + ")";
                    }

                    EndDateOfContract = loyaltyEndDate + displayExtra;
                    RemainingDaysOfContract = displayExtra;
                    EndDateOfContractIsVisible = true;
                }
                else
                {
                    EndDateOfContractIsVisible = false;
                }
            }
            else
            {
                EndDateOfContractIsVisible = false;
            }

            ShowError(getContractData);

            var getAddressesObject = _apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
            if (getAddressesObject != null && (getAddressesObject.ApiDataError.ErrorCode == 0 || getAddressesObject.ApiDataError.CachedData))
            {
                if (getAddressesObject?.AddressList != null)
                {
                    foreach (var adr in getAddressesObject.AddressList)
                    {
                        if (adr?.addressTypes != null)
                        {
                            foreach (var t in adr.addressTypes)
                            {
                                // Name is overwritten for each contract-holder address, so the
                                // last one in the list wins, while personOfContractTemp keeps the
                                // first one found.
                                if (t == addressTypesAddressType.ContractHolder && !string.IsNullOrEmpty(adr.addressName))
                                {
                                    Name = adr.addressName.TrimStart().TrimEnd();
                                    if (string.IsNullOrEmpty(personOfContractTemp))
                                    {
                                        personOfContractTemp = adr.addressName;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(personOfContractTemp))
            {
                PersonOfContractIsVisible = false;
            }
            else
            {
                PersonOfContract = personOfContractTemp.Trim();
                PersonOfContractIsVisible = true;
            }

            // A NO_DATA_FOR_THIS_ACCOUNT error from addresses is not shown; any other state,
            // including a null object, goes to ShowError.
            if (getAddressesObject == null || getAddressesObject?.ApiDataError?.ErrorCode != ApiErrorCodes.NO_DATA_FOR_THIS_ACCOUNT)
            {
                ShowError(getAddressesObject);
            }
            // A pending account-code question from the base class is asked here for the last used
            // product, after the data is shown and before the progress state is cleared.
            if (_pendingCodeAccountQuestion)
            {
                await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
            }

            ChangeViewProgressState(false);
        }

        private async void OpenDetails()
        {
            await NavigationService.NavigateAsync<TariffMobPage>();
            _analyticsService.TrackAction("Click", "Twoje konto", "twoje konto taryfa");
        }

        /// <summary>
        /// Business-segment customers without a legal form ID go to LoyalPage, and all others go to
        /// the consents page. If contract data is missing, failed without cache, or has no
        /// customer, no page opens, but the click is still tracked.
        /// </summary>
        private async void OpenAssents()
        {
            var contractApiObj = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
            if (contractApiObj != null)
            {
                if (contractApiObj.ApiDataError.ErrorCode == 0 || contractApiObj.ApiDataError.CachedData)
                {
                    if (contractApiObj.Customer != null)
                    {
                        var isBusiness = contractApiObj.Customer.segment.Equals(customerSegment.biz);
                        var isCompany = !string.IsNullOrEmpty(contractApiObj.Customer.legalFormId);
                        if (isBusiness && !isCompany)
                        {
                            await NavigationService.NavigateAsync<LoyalPage>();
                        }
                        else
                        {
                            await NavigationService.NavigateAsync<MoreAssentsMobilePage>();
                        }
                    }
                }
            }
            _analyticsService.TrackAction("Click", "Twoje konto", "twoje konto zgody");
        }

        private async void OpenCase()
        {
            await NavigationService.NavigateAsync<MoreCasesMobilePage>();
            _analyticsService.TrackAction("Click", "Twoje konto", "twoje konto zgłosznia");
        }
    }
}
