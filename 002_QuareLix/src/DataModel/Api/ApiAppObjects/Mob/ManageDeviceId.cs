/*
 * Sends one or more device identifiers in a single device-id request with caching off, the
 * single-item constructor wrapping its argument in a list. On SetOutData it stores the response in
 * the base-class field _outRawObject.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class ManageDeviceId : ManageDeviceIdBase
    {
        public ManageDeviceId(uniqueData data)
            :this(new List<uniqueData> { data })
        {
        }

        public ManageDeviceId(IEnumerable<uniqueData> data)
            : base(GlobalSettings.AppVersionForApi, null)
        {
            _apiDataType         = ApiDataTypes.M_MANAGE_DEVICE_ID;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;

            // ToArray copies the sequence at construction, so later changes to the passed
            // collection do not reach the request.
            var tIn = new manageDeviceIdAPIIn { @object = _rawObject as @object, uniqueData = data.ToArray() };

            _apiDataIn = tIn;
        }
        
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var tOut = lOutData as manageDeviceIdAPIOut;
            _outRawObject = tOut;
            _apiDataOut = tOut;
            if (!lCached)
            {
                // Fresh data always rebuilds ApiDataError, passing a null result when no response
                // arrived.
                ApiDataError = new ApiError(tOut?.result, ApiDataError);
            }
            else
                ApiDataError.CachedData = true;
        }
    }
}
