/*
 * Loads the user's addresses and profile data from the API and turns them into bindable
 * collections for an addresses screen. On a first appearance RefreshData requests both objects in
 * one call and then hands off to ReloadData. On returning to the screen, ReloadData runs alone and
 * reads the stored objects back through LoadData without a new request. The profile supplies phone
 * and e-mail entries plus a display name, and that name is attached to the business address entry.
 * Only addresses flagged legal are shown, with at most one business and one correspondence
 * address.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Fix;

using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace QuareLix.ViewModel.Fix
{
    public class AddressesFixViewModel : AddressesCommonViewModel
    {
        internal async override Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);

            // Coming back to the screen reuses what the API interface already holds instead of
            // fetching again.
            if (IsBack)
                await ReloadData();
            else
                await RefreshData();
        }

        public async override Task RefreshData(string lAuthInfo = null)
        {
            await Task.FromResult(false);
         
            // Progress is switched on here and switched off at the end of ReloadData, so the two
            // methods must run as a pair.
            ChangeViewProgressState(true);

            cgf = new global::System.Collections.Generic.List<QuareLix.DataModel.Api.ApiBaseObject>
            {
                new GetAddresses(),
                new GetProfileData()
            };

            // The request list in cgf is replaced by what GetData returns, but ReloadData ignores
            // it and reads each object by type through LoadData.
            cgf = await _apiInterface.GetData(cgf);

            await ReloadData();
        }

        public async override Task ReloadData()
        {
            await Task.FromResult(false);

            var addressesObj = _apiInterface.LoadData(QuareLix.DataModel.Api.ApiDataTypes.F_GET_ADDRESSES) as GetAddresses;
            var profileObj = _apiInterface.LoadData(QuareLix.DataModel.Api.ApiDataTypes.F_GET_PROFILE_DATA) as GetProfileData;

            var profileEntries = new ObservableCollection<ProfileEntry>();

            var hasData = false;
            string readableUserName = null;

            if (profileObj != null)
            {
                // An object counts as usable when it has no error code, or when it failed but
                // still carries cached data.
                if (profileObj.ApiDataError.ErrorCode == 0 || profileObj.ApiDataError.CachedData)
                {
                    hasData = true;
                    DisplayProfile(profileObj, profileEntries);
                    // The name is resolved before the addresses are built so DisplayAddresses can
                    // put it on the business entry.
                    readableUserName = ResolveUserName(profileObj);
                }
            }

            if (addressesObj != null)
            {
                if (addressesObj.ApiDataError.ErrorCode == 0 || addressesObj.ApiDataError.CachedData)
                {
                    hasData = true;
                    DisplayAddresses(addressesObj, readableUserName);
                }
            }

            if (!hasData)
            {
                // The error shown comes from the address object, and only when neither object was
                // usable.
                ShowError(addressesObj);

                // A null object or a null list compares as not equal to 0, so the no-data info
                // appears only for a list that exists and is empty.
                if (!ErrorVisibility)
                    bIsNoDataInfoVisible = addressesObj?.AddressList?.Count == 0;
            }

            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Returns the individual's first and last name, the last name alone when the first name is
        /// empty, or the organization's legal name when there is no individual. Returns null when
        /// there is no Party. For example, firstName "A" and lastName "B" give "A B".
        /// </summary>
        private static string ResolveUserName(GetProfileData profileObj)
        {
            if (profileObj.Party == null)
                return null;

            if (profileObj.Party.individual == null)
                return profileObj.Party.organization?.legalName;

            if (string.IsNullOrEmpty(profileObj.Party.individual.firstName))
                return profileObj.Party.individual.lastName;

            return profileObj.Party.individual.firstName + " " + profileObj.Party.individual.lastName;

        }

        /// <summary>
        /// Adds an entry only for a non-empty phone or e-mail and always replaces bProfileData, so
        /// it may end up as an empty collection.
        /// </summary>
        private void DisplayProfile(GetProfileData profileObj, ObservableCollection<ProfileEntry> profileEntries)
        {
            if ((profileObj.Contact?.phoneNumber != null) && (profileObj.Contact.phoneNumber.Length > 0))
            {
                profileEntries.Add(new ProfileEntry { bHeader = Str.PageAddressesFixProfilePhoneHeader.Value(), Label = Str.PageAddressesFixProfilePhoneLabel.Value(), Value = profileObj.Contact.phoneNumber.FirstLetterToUpper(), Info = Str.PageAddressesFixProfilePhoneInfo.Value() });
            }
            if ((profileObj.Contact?.emailAddress != null) && (profileObj.Contact.emailAddress.Length > 0))
            {
                profileEntries.Add(new ProfileEntry { bHeader = Str.PageAddressesFixProfileMailHeader.Value(), Label = Str.PageAddressesFixProfileMailLabel.Value(), Value = profileObj.Contact.emailAddress, Info = Str.PageAddressesFixProfileMailInfo.Value() });
            }
            bProfileData = profileEntries;
        }

        private void DisplayAddresses(GetAddresses addressesObj, string userName)
        {
            bool hasBusinessAddress = false;
            bool hasCoreAddress = false;


            var addresses = new ObservableCollection<AddressEntry>();

            foreach (address addr in addressesObj.AddressList)
            {
                // isLegal is compared to "Y" after upper-casing, and a null isLegal skips the
                // address.
                if (!"Y".Equals(addr.isLegal?.ToUpper()))
                    continue;

                // Only the first legal business address is kept and later ones are ignored. The
                // type match here is case-sensitive.
                if (!hasBusinessAddress && "BUSINESS_ADDRESS".Equals(addr.type))
                {
                    hasBusinessAddress = true;
                    var addressEntry = CreateAddressEntry(addr);
                    addressEntry.Name = userName;
                    addresses.Add(addressEntry);
                }
                else if (!hasCoreAddress && ("CORESPONDENCE_ADDRESS".Equals(addr.type) || "ECARE_CORRESPONDENCE_ADDRESS".Equals(addr.type)))
                {
                    hasCoreAddress = true;
                    addresses.Add(CreateAddressEntry(addr));
                }
            }

            // Entries keep the order of the source list.
            bAddresses = addresses;
        }

        private AddressEntry CreateAddressEntry(address addr)
        {
            return new AddressEntry {
                bType = GetReadableAddressType(addr.type),
                bAddress = AddressToString(addr)
            };
        }

        private string AddressToString(address addr)
        {
            // Produces two lines: the street line, then "zip city".
            return GetReadableStreet(addr) + "\n" + GetReadablePostCode(addr);
        }

        private string GetReadableAddressType(string aRawType)
        {
            switch (aRawType.ToUpper())
            {
                case "BUSINESS_ADDRESS":
                    return Str.PageAddressesFixAddressTypeMain.Value();
                case "CORESPONDENCE_ADDRESS":
                case "ECARE_CORRESPONDENCE_ADDRESS":
                    return Str.PageAddressesFixAddressTypeCorrespondence.Value();
                case "INSTALLATION_ADDRESS_ADDITIONAL":
                case "INSTALLATION_ADDRESS":
                    return Str.PageAddressesFixAddressTypeInstallation.Value();
                default:
                    // Unknown types are logged and shown with a generic label rather than failing.
                    Log.d(this, "cannot recognize address type for "+ aRawType.ToUpper());
                    return Str.PageAddressesAddressTypeUnknown.Value();
            }
        }

        private string GetReadableStreet(address aRawAddress)
        {
            // For example, an empty street type, name "Long", estateNumber "12" and
            // appartmentNumber "4" give "Long 12/4". Without an apartment number the result is
            // "Long 12".
            string str = GetReadableStreetType(aRawAddress.street.type) +
                            aRawAddress.street.name +
                            " " +
                            aRawAddress.estateNumber;

            if (!string.IsNullOrEmpty(aRawAddress.appartmentNumber))
            {
                str += "/" +
                        aRawAddress.appartmentNumber;
            }

            return str;
        }

        private string GetReadableStreetType(string type)
        {
            if (!string.IsNullOrEmpty(type))
                return type + " ";
            else
                return "";
        }

        private string GetReadablePostCode(address aRawAddress)
        {
            return aRawAddress.zip + " " + aRawAddress.city;
        }
    }
}
