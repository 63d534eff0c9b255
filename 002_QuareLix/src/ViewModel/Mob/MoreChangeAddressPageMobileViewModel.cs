/*
 * Lets the user edit one stored address and send the change to the server. Prepare keeps the
 * original address from an AddressBundle, and OnAppearing copies it into the bound fields. The
 * save command and RefreshData both run SaveAddress. SaveAddress merges the edited fields with the
 * original's id, types and street type, then sends them as a SetAddresses request held in cgf. On
 * success it invalidates the address cache, shows an alert and goes back; on failure it shows an
 * alert for some error codes and puts the form back. Prepare must receive an address first, or
 * nothing is filled or saved.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.Navigation.Bundle;
using System.Text.RegularExpressions;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using QuareLix.ViewModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;

namespace QuareLix.ViewModel.Mob
{
    class MoreChangeAddressPageMobileViewModel : BaseViewModel
    {
        private Regex _postRegex = new Regex("[0-9]{2}-[0-9]{3}");

        /// <summary>
        /// The address passed in by navigation. It supplies the id, the address types and the
        /// street type for the save; while it is null, saving does nothing.
        /// </summary>
        private address _orgAddress;

        public ICommand SaveAddressCommand { get; protected set; }

        private bool _isDataVisible;
        public bool IsDataVisible
        {
            get { return _isDataVisible; }
            set { SetProperty(ref _isDataVisible, value); }
        }

        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        private string _street = string.Empty;
        public string Street
        {
            get { return _street; }
            set { SetProperty(ref _street, value); }
        }

        private string _homeNum = string.Empty;
        public string HomeNum
        {
            get { return _homeNum; }
            set { SetProperty(ref _homeNum, value); }
        }

        private string _appartmentNum = string.Empty;
        public string AppartmentNum
        {
            get { return _appartmentNum; }
            set { SetProperty(ref _appartmentNum, value); }
        }

        private string _postCode = string.Empty;
        public string PostCode
        {
            get { return _postCode; }
            set { SetProperty(ref _postCode, value); }
        }

        private string _city = string.Empty;
        public string City
        {
            get { return _city; }
            set { SetProperty(ref _city, value); }
        }

        public MoreChangeAddressPageMobileViewModel()
        {
            // cgf holds at most the one pending request, so RefreshData can authorize and resend
            // it instead of building a new one.
            cgf = new List<ApiBaseObject>();
            NavAvatarButtonIsVisible = false;
            SaveAddressCommand = new Command(
            async () =>
            {
                // Clearing makes a tap on the button build a fresh request from the current field
                // values.
                cgf.Clear();
                await SaveAddress();
            });
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type is ignored and the previous original address is kept.
            var addressBundle = bundle as AddressBundle;
            if (addressBundle == null)
            {
                return;
            }
            _orgAddress = addressBundle.Address;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // When IsFromAccountCodeTile is set, the form is not refilled, so the values already
            // in the fields stay.
            if (IsFromAccountCodeTile)
            {
                HideError();
                return;
            }
            if (_orgAddress != null)
            {
                FillData(_orgAddress);
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // Passing the auth info makes SaveAddress authorize the request already held in cgf
            // before sending it again.
            await SaveAddress(authInfo);
        }

        private void FillData(address address)
        {
            // GetData turns null into an empty string, so the fields filled here can be trimmed
            // safely in ReadData.
            ChangeViewProgressState(false);
            IsDataVisible = true;
            Name = GetData(address.addressName);
            Street = GetData(address.street);
            HomeNum = GetData(address.house);
            AppartmentNum = GetData(address.flat);
            PostCode = GetData(address.zip);
            City = GetData(address.city);
        }

        public async Task SaveAddress(string lAuthInfo = null)
        {
            _analyticsService.TrackAction("Click", null, string.Format("twoje konto adres.zmień"));
            Log.d(this, "save address click", "SaveAddress");
            var addressToSave = GetObjToSave();
            // This is reached only when no original address was prepared.
            if (addressToSave == null) { Log.d(this, "addressToSave is null!", "SaveAddress"); return; }
            IsDataVisible = false;
            ChangeViewProgressState(true);
            // The request is built only when the list is empty. After a button tap it always is;
            // from RefreshData an earlier request is reused.
            if (cgf.Count == 0)
            {
                cgf.Add(new SetAddresses(LastUsedProduct.mSecondApiId, addressToSave));
            }
            if (lAuthInfo != null)
            {
                cgf[0].Authorize(lAuthInfo);
            }
            var respData = await _apiInterface.GetData(cgf[0]) as SetAddresses;
            // The null-conditional check sends a null reply, or a reply of another type (which the
            // cast turns into null), to the error path.
            if (respData?.ApiDataError.ErrorCode == ApiErrorCodes.Success)
            {
                // Invalidating the cached address list makes other screens reload it with the
                // saved data.
                await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_ADDRESSES);
                await DisplayAlert(Str.EAssentProcesFinishOK.Value());
                await GoBack();
                return;
            }

            ShowError(respData);
            if (ErrorVisibility && ErrorData != null)
            {
                // The error panel is hidden again. Only expired-request, expired-session, blocked
                // and send-limit errors get an alert instead; other errors show nothing further.
                HideError();
                if (respData != null && (respData.ApiDataError?.ErrorCode == ApiErrorCodes.requestHadExpired
                    || respData.ApiDataError?.ErrorCode == ApiErrorCodes.SessionWasExpired || respData.IsBlocked()))
                {
                    await DisplayAlert(ErrorData.Content, ErrorData.Title);
                }
                else if (respData != null && respData.ApiDataError?.ErrorCode == ApiErrorCodes.LimitExceededSendRequest)
                {
                    await DisplayAlert(Str.PAGE_CHANGEADDRESS_POPUP_TEXT.Value(), ErrorData.Title);

                }
            }

            // After any failure the form comes back so the user can edit and retry.
            IsDataVisible = true;
            ChangeViewProgressState(false);
        }

        private address GetObjToSave()
        {
            if (_orgAddress == null)
            {
                return null;
            }

            var addressToSave = ReadData();
            // "UL." is used when the original address has no street type.
            addressToSave.streetType = _orgAddress.streetType ?? "UL.";

            // Keeping the original id and types makes the request update this address instead of
            // describing a new one.
            addressToSave.addressId = _orgAddress.addressId;
            addressToSave.addressTypes = _orgAddress.addressTypes;

            return addressToSave;
        }

        private address ReadData()
        {
            // Every value except the postcode is trimmed. The postcode only loses its dashes, so
            // "12-345" becomes "12345".
            var addr = new address
            {
                addressName = Name.Trim(),
                street = Street.Trim(),
                house = HomeNum.Trim(),
                flat = (AppartmentNum.Equals(string.Empty) ? string.Empty : AppartmentNum.Trim()),
                zip = PostCode.Replace("-", string.Empty),
                city = City.Trim()
            };

            // A postcode of zero or one characters is sent as empty; for example "1" becomes "".
            if (addr.zip.Length <= 1)
            {
                addr.zip = string.Empty;
            }

            return addr;
        }

        private static string GetData(string aData)
        {
            // Null and empty input both give an empty string; any other text is returned
            // unchanged.
            if (aData != null && !aData.Equals(string.Empty))
            {
                return aData;
            }

            return string.Empty;
        }
    }
}
