/*
 * Asks the backend to send a registration SMS for a user key, with basic auth and no cache. The
 * response is kept only as _apiDataOut. A fresh one rebuilds ApiDataError from its result, and a
 * cached one just flags the existing error.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class SendRegistrationSms : ApiBaseObject
    {
        public SendRegistrationSms(string lUserKey):base()
        {
            _apiDataType = ApiDataTypes.M_SEND_REGISTRATION_SMS;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.RequiresBasicAuth = true;
            ApiDataConfiguration.CacheEnabled = false;

            _apiDataIn = new sendRegistrationSmsAPIIn()
            {
                userKey = lUserKey
            };
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lTempOutData = lOutData as sendRegistrationSmsAPIOut;
            _apiDataOut = lTempOutData;
            if (!lCached)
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
