/*
 * Wraps the address request for the given lMsisdn: the constructor builds the raw request around
 * the base class's shared request object, SetOutData stores the reply, and AddressList exposes it
 * as a list. The static helpers work either on such a list or on a reply loaded through
 * IApiInterface. GetHonorificText builds a greeting from the first Item1 address that has a name,
 * and the two Get...Address methods pick an address by type. ReadableAddressTypeKey maps each
 * address type to a text key for display.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetAddresses : ApiBaseObject
    {
        /// <summary>
        /// Raw reply; null until SetOutData runs, and also null after it if the reply was not a
        /// getAddressesAPIOut.
        /// </summary>
        private getAddressesAPIOut mOutRawObject;

        public GetAddresses(string lMsisdn)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_ADDRESSES;

            ApiDataConfiguration = new ApiConfiguration();
            getAddressesAPIIn lApiRawObject = new getAddressesAPIIn();
            // _rawObject comes from the base constructor; the cast yields null if it is some other
            // type.
            lApiRawObject.@object = _rawObject as ApiRawObjects.Teldero.@object;
            _apiDataIn = lApiRawObject;
        }

        /// <summary>
        /// Set raw out object after api call.
        /// </summary>
        /// <param name="lOutData">Object recived from API call.</param>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lGetAddressesOut = lOutData as getAddressesAPIOut;

            mOutRawObject = lGetAddressesOut;
            _apiDataOut = lGetAddressesOut;

            // A fresh reply replaces ApiDataError with one built from its result, passing the old
            // error in; a cached reply keeps the old error and only flags it as cached.
            if (!lCached)
            {
                ApiDataError = new ApiError(lGetAddressesOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Return list of addresses.
        /// </summary>
        public List<address> AddressList
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.address != null)
                {
                    // ToList copies the array into a new list on each read, so callers may add or
                    // remove items without changing the stored reply; the address objects
                    // themselves are shared.
                    return mOutRawObject.address.ToList();
                }

                return null;
            }
        }

        /// <summary>
        /// Get honoroficzny greeting type depend on address used for payments 
        /// </summary>
        /// <param name="apiInterface">Api interface, should not be null</param>
        public static string GetHonorificText(IApiInterface apiInterface, bool lIsOfferForYou = false)
        {
            // Uses whatever LoadData returns for this data type; anything that is not a
            // GetAddresses falls through to the fallback texts below.
            var cachedObject = apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
            if (cachedObject != null)
            {
                // Cached data is accepted even when its error code is not 0.
                if (cachedObject.ApiDataError.ErrorCode == 0 || cachedObject.ApiDataError.CachedData)
                {
                    if (cachedObject.AddressList != null)
                    {
                        foreach (var address in cachedObject.AddressList)
                        {
                            if (address.addressTypes != null)
                            {
                                foreach (var type in address.addressTypes)
                                {
                                    // Only Item1 addresses supply the name, and
                                    // ReadableAddressTypeKey shows these as the main address; the
                                    // first one with a usable addressName2 wins.
                                    if (type == addressTypesAddressType.Item1)
                                    {
                                        string name = address.addressName2;
                                        if (!string.IsNullOrEmpty(name))
                                        {
                                            // Keeps only the first word, lowercased, then passes
                                            // it to FirstLetterToUpper; for "ABC DEF" this hands
                                            // on "abc". A name that starts with a space gives an
                                            // empty first word, so the search goes on.
                                            name = StringUtil.FirstLetterToUpper(name.Split(' ')[0].ToLower());
                                            if (!string.IsNullOrEmpty(name))
                                            {
                                                return string.Format(Str.HonorificWithName.Value(), name);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when nothing usable was found: no cached object, an error that is not
            // flagged as cached, or no Item1 address with a name.
            if (lIsOfferForYou)
            {
                return Str.OfferDynamicBannerDescription.Value();
            }
            else
            {
                return Str.HonorificWithoutName.Value();
            }
        }

        public static Str ReadableAddressTypeKey(addressTypesAddressType type)
        {
            switch (type)
            {
                case addressTypesAddressType.Item1:
                    return Str.PageAddressesMobileAddressTypeMain;

                case addressTypesAddressType.Item2:
                    return Str.PageAddressesMobileAddressTypeCorrespondence;

                case addressTypesAddressType.Item3:
                    return Str.PageAddressesMobileAddressTypeInstallation;

                case addressTypesAddressType.Item4:
                    return Str.PageAddressesMobileAddressTypeRepresentant;

                // Unknown values are logged and shown with a generic key instead of throwing.
                default:
                    Log.d(null, "cannot recognize address type for " + type);
                    return Str.PageAddressesAddressTypeUnknown;
            }
        }

        public static address GetMainAddress(List<address> addressList)
        {
            // Returns the first Item1 address, or null if there is none; addressList must not be
            // null, since FirstOrDefault throws on a null source.
            return addressList.FirstOrDefault(a => a.addressTypes != null && a.addressTypes.Any(t => t == addressTypesAddressType.Item1));
        }

        public static address GetAddressForCorrespondence(List<address> addressList)
        {
            // Prefers the first Item2 address and falls back to the first Item1 one; returns null
            // when neither exists. The list must be non-null, as in GetMainAddress.
            var address = addressList.FirstOrDefault(a => a.addressTypes != null && a.addressTypes.Any(t => t == addressTypesAddressType.Item2));
            if (address == null)
            {
                address = addressList.FirstOrDefault(a => a.addressTypes != null && a.addressTypes.Any(t => t == addressTypesAddressType.Item1));
            }
            return address;
        }
    }
}
