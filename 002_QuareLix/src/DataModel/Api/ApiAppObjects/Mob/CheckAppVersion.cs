/*
 * Builds the app version check for one msisdn. The request object is the _rawObject that the base
 * constructor creates from the API app version and the msisdn. SetOutData keeps the typed response
 * and updates ApiDataError.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class CheckAppVersion : ApiBaseObject
    {
        private checkAppVersionAPIOut _outRawObject;
        public CheckAppVersion(string msisdn) : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_CHECK_APP_VERSION;
            ApiDataConfiguration = new ApiConfiguration();

            _apiDataIn = new checkAppVersionAPIIn() {
                @object = _rawObject as @object
            };
        }

        /// <summary>
        /// A fresh response rebuilds ApiDataError from its result; a cached one only flags the
        /// existing error.
        /// </summary>
        public override void SetOutData(object outData, bool cached = false)
        {
            var lTempOutData = outData as checkAppVersionAPIOut;
            _outRawObject = lTempOutData;

            _apiDataOut = lTempOutData;
            if (!cached)
            {
                ApiDataError = new ApiError(lTempOutData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
