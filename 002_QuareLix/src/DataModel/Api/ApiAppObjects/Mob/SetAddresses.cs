/*
 * Builds an uncached request that sends one address for an msisdn. The caller's address object is
 * placed in the request as it is. SetOutData stores the raw response and either builds
 * ApiDataError from its result or flags the existing error as cached.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class SetAddresses : ApiBaseObject
    {
        private setAddressesAPIOut mOutRawObject;

        public SetAddresses(string lMsisdn, address aAddress)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_SET_ADDRESS;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;

            // aAddress is referenced, not copied, so later changes to it are seen by anything that
            // reads _apiDataIn.
            setAddressesAPIIn lRequest = new setAddressesAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                address = aAddress,
                
            };

            _apiDataIn = lRequest;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            setAddressesAPIOut lResponse = lOutData as setAddressesAPIOut;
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
    }
}
