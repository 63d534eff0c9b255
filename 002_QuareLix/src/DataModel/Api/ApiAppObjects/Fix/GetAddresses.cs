/*
 * Builds a request for addresses that carries only the base raw object, and returns the addresses
 * from the response. SetOutData stores the raw response and either builds ApiDataError from its
 * result or flags the existing error as cached; AddressList then reads the stored response.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetAddresses : ApiBaseObject
    {
        private getAddressesAPIOut mOutRawObject;

        public GetAddresses()
            :base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_ADDRESSES;
            ApiDataConfiguration = new ApiConfiguration();

            getAddressesAPIIn lRequest = new getAddressesAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Ptp.@object
            };

            _apiDataIn = lRequest;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getAddressesAPIOut lResponse = lOutData as getAddressesAPIOut;
            mOutRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!lCached)
            {
                ApiDataError = new ApiError(lResponse.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Each get copies the response array into a new list. Returns null when there is no
        /// response or the response has no addresses.
        /// </summary>
        public List<address> AddressList
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.address != null)
                {
                    return mOutRawObject.address.ToList();
                }
                return null;
            }
        }
    }
}
