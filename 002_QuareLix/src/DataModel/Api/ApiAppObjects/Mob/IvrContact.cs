/*
 * Builds an IVR contact request for a given subject, asking either for the estimated wait time or
 * for a call back, with caching off. After SetOutData stores the response, it exposes the response
 * id, token and wait time. A ResponseId read from one reply can be passed as aResponseId to a
 * later request.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class IvrContact : ApiBaseObject
    {
        public enum Action
        {
            WAIT,
            CALL
        }

        private ivrContactOut mOutRawObject;

        public IvrContact(string lMsisdn, string aSubject, Action aAction = Action.WAIT, string aResponseId = null) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType                = ApiDataTypes.M_IVR_CONTACT;
            ApiDataConfiguration        = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;

            ivrContactIn tIn = new ivrContactIn { @object = _rawObject as @object, subject = aSubject };

            // The id is sent only when given; it must be a string of digits, because
            // Convert.ToInt64 throws FormatException otherwise.
            tIn.ResponseIdSpecified     = aResponseId != null;
            if (aResponseId != null) tIn.ResponseId = System.Convert.ToInt64(aResponseId);

            // Each Action value maps to the action string the request carries.
            switch (aAction)
            {
                case Action.WAIT:
                    tIn.action = "estimatedWaitTime";
                    break;

                case Action.CALL:
                    tIn.action = "callMeBack";
                    break;
            }

            _apiDataIn = tIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var tOut = lOutData as ivrContactOut;
            mOutRawObject = tOut;
            _apiDataOut = tOut;
            if (!lCached)
            {
                if (tOut != null)
                    ApiDataError = new ApiError(tOut.result, ApiDataError);
            }
            else
                ApiDataError.CachedData = true;
        }

        /// <summary>
        /// Returned as text so it can be passed straight back to the constructor; null when no
        /// response is stored.
        /// </summary>
        public string ResponseId
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.ResponseId.ToString();
                }
                return null;
            }
        }

        public string Token
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.token.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// 0 when no response is stored, which cannot be told apart from a reported wait of 0.
        /// </summary>
        public long WaitTime
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.waitTime;
                }
                return 0;
            }
        }

    }
}
