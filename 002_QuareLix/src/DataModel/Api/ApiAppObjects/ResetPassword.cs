/*
 * Builds the password reset request for an identification number. It sends with basic auth to the
 * verification URL and never uses the cache. Each longer constructor first runs the shorter one,
 * then adds one field to the same request object: the new password, the verification method (sent
 * as its enum name) or that method plus the verification code. mVerificationMethod lists the
 * verification methods that the stored response offers.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class ResetPassword : ApiBaseObject
    {
        private resetPasswordAPIOut mOutRawObject;
        public ResetPassword(string lIdentyficationNumber): base()
        {
            _apiDataType = ApiDataTypes.O_RESET_PASSWORD;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.RequiresBasicAuth = true;
            ApiDataConfiguration.CacheEnabled = false;
            ApiDataConfiguration.UrlString = GlobalSettings.ApiUrlVeryfication;

            _apiDataIn = new resetPasswordAPIIn()
            {
                identification = lIdentyficationNumber
            };
        }

        public ResetPassword(string lIdentyficationNumber, string lNewPassword):this(lIdentyficationNumber)
        {
            ((resetPasswordAPIIn)_apiDataIn).newPassword = lNewPassword;
        }
        public ResetPassword(string lIdentyficationNumber, verificationMethodType lVerificationMethodType) : this(lIdentyficationNumber)
        {
            ((resetPasswordAPIIn)_apiDataIn).verificationMethod = lVerificationMethodType.ToString();
        }

        /// <summary>
        /// Chains through the method constructor, so both verificationMethod and verificationCode
        /// are set.
        /// </summary>
        public ResetPassword(string lIdentyficationNumber, verificationMethodType lVerificationMethodType, string lCode) : this(lIdentyficationNumber, lVerificationMethodType)
        {
            ((resetPasswordAPIIn)_apiDataIn).verificationCode = lCode;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            mOutRawObject = lOutData as resetPasswordAPIOut;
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

        /// <summary>
        /// Copies the response array into a new list on each read, keeping its order. No response
        /// or no methods gives an empty list.
        /// </summary>
        public System.Collections.Generic.List<verificationMethodType> mVerificationMethod
        {
            get
            {
                var list = new System.Collections.Generic.List<verificationMethodType>();
                if (mOutRawObject != null && mOutRawObject.verificationMethod != null)
                {
                    for (int i = 0; i < mOutRawObject.verificationMethod.Length; i++)
                    {
                        list.Add(mOutRawObject.verificationMethod[i]);        
                    }
                }
                return list;
            }
        }
    }
}
