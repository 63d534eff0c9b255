/*
 * Builds an uncached profile update that carries only the remember choice, sent as skipAuthAPI
 * "yes" or "no"; no msisdn is passed to the base. SetSkipAuthAPI changes that value on the request
 * that is already built. SetOutData stores the raw response and either builds ApiDataError or
 * flags it as cached.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class SetProfileData : ApiBaseObject
    {
        private setProfileDataAPIOut mOutRawObject;
        
        public SetProfileData(bool lIsRemember)
            : base(GlobalSettings.AppVersionForApi,null)
        {
            _apiDataType = ApiDataTypes.M_SET_PROFILE_DATA;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;

            setProfileDataAPIIn lRequest = new setProfileDataAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                profileData = new profileData()
            };

            lRequest.profileData.skipAuthAPI = (lIsRemember)? "yes" : "no";
            
            _apiDataIn = lRequest;
        }

        /// <summary>
        /// Rewrites the flag in place on the stored request, so the choice can change after
        /// construction without a new object. As in the constructor, true maps to "yes" and false
        /// to "no".
        /// </summary>
        public void SetSkipAuthAPI(bool lIsRemember)
        {
            if (_apiDataIn != null)
            {
                (_apiDataIn as setProfileDataAPIIn).profileData.skipAuthAPI = (lIsRemember)? "yes" : "no";
            }
        }
        
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            setProfileDataAPIOut lResponse = lOutData as setProfileDataAPIOut;
            mOutRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!lCached
                // Sign that the response is not coming form XamarinCache - if is, do not overwrite Cache Config
 && null != lResponse)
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
