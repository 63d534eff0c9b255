/*
 * Requests profile data and exposes the party and contact parts of the reply. The request carries
 * only the base object's _rawObject. SetOutData stores the reply that the Party and Contact
 * getters read, and each getter returns null until a reply containing its part has arrived.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetProfileData : ApiBaseObject
    {
        /// <summary>
        /// This field is null until SetOutData runs, which is why both getters check it first.
        /// </summary>
        private getProfileDataAPIOut mOutRawObject;

        public GetProfileData() : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_PROFILE_DATA;
            ApiDataConfiguration = new ApiConfiguration();

            getProfileDataAPIIn apiIn;
            apiIn = new getProfileDataAPIIn();
            apiIn.@object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object;
            _apiDataIn = apiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getProfileDataAPIOut outRawData = lOutData as getProfileDataAPIOut;

            mOutRawObject = outRawData;

            _apiDataOut = outRawData;
            // A fresh reply rebuilds ApiDataError from its result, passing in the previous error.
            // A cached reply only flags the existing error as cached.
            if (!lCached)
            {
                ApiDataError = new ApiError(outRawData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public ApiRawObjects.Ptp.party Party
        {
            get
            {
                if (mOutRawObject != null &&
                    mOutRawObject.party != null)
                {
                    return mOutRawObject.party;
                }

                return null;
            }
        }

        public profileContactInfo Contact
        {
            get
            {
                if (mOutRawObject != null &&
                    mOutRawObject.contact != null)
                {
                    return mOutRawObject.contact;
                }

                return null;
            }
        }

    }
}
