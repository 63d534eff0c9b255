/*
 * Builds the profile-data request, passing no MSISDN to the base, and on SetOutData keeps the raw
 * response and updates ApiDataError.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetProfileData : ApiBaseObject
    {
        private getProfileDataAPIOut mOutRawObject;

        public GetProfileData() : base(GlobalSettings.AppVersionForApi, null)
        {
            _apiDataType = ApiDataTypes.M_GET_PROFILE_DATA;
            ApiDataConfiguration = new ApiConfiguration();
            getProfileDataAPIIn tIn = new getProfileDataAPIIn { @object = _rawObject as @object };
            _apiDataIn = tIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var tOut = lOutData as getProfileDataAPIOut;
            mOutRawObject = tOut;
            _apiDataOut = tOut;
            // A fresh non-null response rebuilds ApiDataError from its result; cached data or a
            // null response marks the current error as cached.
            if (!lCached && tOut != null)
                ApiDataError = new ApiError(tOut.result, ApiDataError);
            else
                ApiDataError.CachedData = true;
        }

    }
}
