/*
 * Builds a non-cached IVR contact request for the API and exposes the reply. The constructor fills
 * ivrContactAPIIn with the shared raw object, a subject, an action string and an optional response
 * id. After the call, SetOutData keeps the typed reply and records its result as the error state,
 * and ResponseId, Token and WaitTime read from that kept reply.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class IvrContact : ApiBaseObject
    {
        #region RawData
        ivrContactAPIOut mOutRawObject;
        #endregion

        public enum Action
        {
            WAIT,
            CALL
        }

        /// <summary>
        /// aResponseId must be numeric text when given, since Convert.ToInt64 throws
        /// FormatException otherwise.
        /// </summary>
        public IvrContact(string lMsisdn, string aSubject, Action aAction = Action.WAIT, string aResponseId = null) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_IVR_CONTACT;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;
            ivrContactAPIIn lApiIn = new ivrContactAPIIn()
            {
                @object = _rawObject as @object,
                subject = aSubject,
            };
            // The Specified flag tells the XML serializer whether to emit ResponseId; left false,
            // the id would not be sent.
            lApiIn.ResponseIdSpecified = (aResponseId != null);

            if (aResponseId != null) {
                lApiIn.ResponseId = Convert.ToInt64(aResponseId);
            }
            // WAIT asks for the estimated wait time and CALL for a callback; the default branch
            // leaves action unset.
            switch (aAction)
            {
                case Action.WAIT:
                    lApiIn.action = "estimatedWaitTime";
                    break;
                case Action.CALL:
                    lApiIn.action = "callMeBack";
                    break;                    
                default:
                    break;
            }
            _apiDataIn = lApiIn;
        }

        /// <summary>
        /// A null or wrong-typed reply clears the kept reply, and on a live call it leaves the
        /// error state as it was.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            ivrContactAPIOut lApiOut = lOutData as ivrContactAPIOut;
            mOutRawObject = lApiOut;
            _apiDataOut = lApiOut;

            if (!lCached)
            {
                if (lApiOut != null)
                {
                    ApiDataError = new ApiError(lApiOut.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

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

        public long WaitTime
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.waitTime;
                }
                // An absent reply gives 0, the same as a real zero wait.
                return 0;
            }
        }
    }
}
