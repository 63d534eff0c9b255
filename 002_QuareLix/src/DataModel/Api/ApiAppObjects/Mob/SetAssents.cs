/*
 * Builds an uncached request that sends a single assent for an msisdn, and keeps that assent so
 * callers can read it back through Assent. SetOutData stores the raw response and either builds
 * ApiDataError from the response result or flags the existing error as cached.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class SetAssents : ApiBaseObject
    {
        private setAssentAPIOut mOutRawObject; 
        private assent mAssent = null;

        public SetAssents(string lMsisdn, assent aAssent)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_SET_ASSENTS;
            ApiDataConfiguration = new ApiConfiguration {CacheEnabled = false};

            // Creationg QuareLix input object
            setAssentAPIIn lRequest = new setAssentAPIIn {@object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object};

            // The same assent object is stored here and placed in the request, so Assent returns
            // exactly what was sent, even before any response arrives.
            mAssent = aAssent;

            lRequest.assent = aAssent;
            
            _apiDataIn = lRequest;

        }

        public assent Assent { get { return mAssent; } }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            setAssentAPIOut lResponse = lOutData as setAssentAPIOut;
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
