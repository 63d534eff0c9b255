/*
 * Builds the rows of the mobile address list from the stored address data, one row per address
 * type, so an address with several types appears several times. OnAppearing chooses among three
 * paths: keep the current list, rebuild it from stored data, or fetch again. RefreshData sends the
 * request and then calls ReloadData. ReloadData reads back what the API interface stored for
 * M_GET_ADDRESSES rather than the list the request returned.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.View.Mob;
using QuareLix.ViewModel.CommonModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
    public class AddressesMobViewModel : AddressesCommonViewModel
    {
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // Coming from the account code tile keeps the list as it is. The flag is cleared so
            // that the next appearance loads again.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }
            // Back navigation rebuilds the rows from stored data without sending a request.
            if (IsBack)
            {
                await ReloadData();
                return;
            }
            await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // The request list has a single element, and index 0 is the GetAddresses request for
            // the last used product's second API id.
            cgf = new global::System.Collections.Generic.List<ApiBaseObject>() { new GetAddresses(LastUsedProduct.mSecondApiId) };
            // Authorization is attached only when authInfo is not null.
            if (authInfo != null) cgf[0].Authorize(authInfo);

            // The response replaces cgf, but ReloadData reads the data through LoadData and not
            // from cgf.
            cgf = await _apiInterface.GetData(cgf);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            await Task.FromResult(false);
            var listOfAddress = new ObservableCollection<AddressEntry>();

            GetAddresses data = _apiInterface.LoadData(QuareLix.DataModel.Api.ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
            // Rows are built when the call succeeded (error code 0) or when the error is flagged
            // as cached data. Otherwise the list stays empty.
            if (data != null && (data.ApiDataError.ErrorCode == 0 || data.ApiDataError.CachedData))
            {
                if (data.AddressList != null)
                {
                    foreach (var address in data.AddressList)
                    {
                        if (address.addressTypes != null)
                        {
                            // For example, an address with two types yields two rows with the same
                            // name and address string but different type labels and modify flags.
                            foreach (var addressTypes in address.addressTypes)
                            {
                                var type = GetAddresses.ReadableAddressTypeKey(addressTypes);
                                listOfAddress.Add(new AddressEntry
                                {
                                    bType = type.Value(),
                                    Name = address.addressName,
                                    bAddress = AddressHelper.CreateAddressString(address),
                                    bCanModifyAddress = addressTypes == addressTypesAddressType.Item2,
                                    bModifyAddressCommand = new Command(async () =>
                                    {
                                        _analyticsService.TrackAction("Click", null, $"twoje konto adres.zmień");
                                        // The lambda captures this row's address, so each row's
                                        // command opens the change page for its own address.
                                        await NavigationService.NavigateAsync<MoreChangeAddressPage>(new AddressBundle(address));
                                    }),
                                });
                            }
                        }
                    }
                }
            }

            // An empty list, caused by failure, null data or no addresses, shows the no-data info.
            bAddresses = listOfAddress;
            bIsNoDataInfoVisible = listOfAddress.Count == 0;

            // Errors are shown after the list is set, and the progress indicator is hidden last.
            ShowError(data, false);
            ChangeViewProgressState(false);
        }
    }
}
