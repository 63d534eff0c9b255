/*
 * Sends one or more uniqueData entries to the API as a non-cached device-id request, then keeps
 * the typed reply and its result. The single-entry constructor wraps its argument in a list and
 * defers to the collection constructor.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class ManageDeviceId : ManageDeviceIdBase
    {
        public ManageDeviceId(uniqueData data): this(new List<uniqueData>() { data })
        {
        }
        public ManageDeviceId(IEnumerable<uniqueData> data) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_MANAGE_DEVICE_ID;

            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;
            manageDeviceIdAPIIn lApiIn = new manageDeviceIdAPIIn()
            {
                @object = _rawObject as @object,
                uniqueData = data.ToArray(),
            };

            _apiDataIn = lApiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            manageDeviceIdAPIOut lApiOut = lOutData as manageDeviceIdAPIOut;
            _outRawObject = lApiOut;
            _apiDataOut = lApiOut;

            if (!lCached)
            {
                // Because of the null-conditional, a missing or wrong-typed reply still replaces
                // the error state, built from a null result.
                ApiDataError = new ApiError(lApiOut?.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
