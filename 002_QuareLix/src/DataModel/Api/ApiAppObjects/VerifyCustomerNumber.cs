/*
 * Checks an identification number against the verification URL with basic auth and no cache, then
 * exposes the customer type, authentication type and user key from the reply. mCustomerAppType
 * maps the raw customer type: "MAP" gives MOBILE, "PTP" gives FIX and anything else gives UNKNOWN.
 * mCustomerType, and so mCustomerAppType, read the stored response directly, so SetOutData must
 * have stored one first. mAuthenticationType and mUserKey return null when there is none.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class VerifyCustomerNumber : ApiBaseObject
    {
        private verifyCustomerNumberAPIOut mOutRawObject;
        public VerifyCustomerNumber(string lIdentyficationNumber)
        {
            _apiDataType = ApiDataTypes.O_VERIFY_CUSTOMER_NUMBER;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.RequiresBasicAuth = true;
            ApiDataConfiguration.CacheEnabled = false;
            ApiDataConfiguration.UrlString = GlobalSettings.ApiUrlVeryfication;

            _apiDataIn = new verifyCustomerNumberAPIIn()
            {
                identificationNumber = lIdentyficationNumber
            };
        }

        /// <summary>
        /// A fresh response rebuilds ApiDataError from its result; a cached one only flags the
        /// existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            mOutRawObject = lOutData as verifyCustomerNumberAPIOut;
			_apiDataOut = mOutRawObject;
            if (!lCached)
            {
                ApiDataError = new ApiError(mOutRawObject.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public string mCustomerType
        {
            get
            {
                return mOutRawObject.customerType;
            }

        }
        public UserType mCustomerAppType
        {
            get
            {
                if ("MAP".Equals(mCustomerType))
                {
                    return UserType.MOBILE;
                }
                else if ("PTP".Equals(mCustomerType))
                {
                    return UserType.FIX;
                }
                return UserType.UNKNOWN;
                    
            }
        }
        public string mAuthenticationType
        {
            get
            {
                return mOutRawObject != null ? mOutRawObject.authenticationType : null;
            }
        }

        public string mUserKey
        {
            get
            {
                return mOutRawObject != null ? mOutRawObject.userKey : null;
            }
        }
    }
}
