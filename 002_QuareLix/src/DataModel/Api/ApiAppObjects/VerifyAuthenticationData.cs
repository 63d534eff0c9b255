/*
 * Sends a user key and an authentication phrase, then turns the returned form into a flat list of
 * RegistrationFields. The constructor picks the Teldero or Ptp request type and payload.
 * SetOutData and mFields branch on that type to read the matching response class. Only one of the
 * two response fields is ever filled. For a user type other than MOBILE or FIX the constructor
 * sets neither the type nor the payload, so SetOutData stores nothing and mFields returns an empty
 * list. RegistrationFields turns inputs and assents from either backend into one shape.
 */
using System;
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiRawObjects;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    /// <summary>
    /// Checks registration data against the mobile (Teldero) or fixed (Ptp) backend, chosen by user
    /// type.
    /// </summary>
    public class VerifyAuthenticationData : ApiBaseObject
    {
        private Api.ApiRawObjects.Teldero.verifyAuthenticationDataAPIOut mMOutRawObject;
        private Api.ApiRawObjects.Ptp.verifyAuthenticationDataAPIOut mFOutRawObject;

        public VerifyAuthenticationData(UserType lUserType, string lUserKey, string lAuthPhrase):base()
        {
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.RequiresBasicAuth = true;
            ApiDataConfiguration.CacheEnabled = false;

            if (UserType.MOBILE.Equals(lUserType))
            {
                _apiDataType = ApiDataTypes.M_VERIFY_AUTHENTICATIONDATA;

                _apiDataIn = new Api.ApiRawObjects.Teldero.verifyAuthenticationDataAPIIn()
                {
                    userKey = lUserKey,
                    authenticationPhrase = lAuthPhrase
                };
            }
            else if (UserType.FIX.Equals(lUserType))
            {
                _apiDataType = ApiDataTypes.F_VERIFY_AUTHENTICATIONDATA;

                _apiDataIn = new Api.ApiRawObjects.Ptp.verifyAuthenticationDataAPIIn()
                {
                    userKey = lUserKey,
                    authenticationPhrase = lAuthPhrase
                };
            }
        }

        /// <summary>
        /// Casts the response to the class that matches the request type chosen in the constructor.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            if (_apiDataType == ApiDataTypes.M_VERIFY_AUTHENTICATIONDATA)
            {
                var lTempOutData = lOutData as Api.ApiRawObjects.Teldero.verifyAuthenticationDataAPIOut;
                mMOutRawObject = lTempOutData;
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
            else if(_apiDataType == ApiDataTypes.F_VERIFY_AUTHENTICATIONDATA)
            {
                var lTempOutData = lOutData as Api.ApiRawObjects.Ptp.verifyAuthenticationDataAPIOut;
                mFOutRawObject = lTempOutData;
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

        /// <summary>
        /// Builds a new list on each read with all inputs first, then all assents, each in response
        /// order. Two inputs and one assent give three fields, with the inputs at positions 0 and
        /// 1.
        /// </summary>
        public List<RegistrationFields> mFields
        {
            get
            {
                var list = new List<RegistrationFields>();
                if (_apiDataType == ApiDataTypes.M_VERIFY_AUTHENTICATIONDATA)
                {
                    foreach (var raw in mMOutRawObject.inputs)
                    {
                        list.Add(new RegistrationFields(raw));
                    }
                    foreach (var raw in mMOutRawObject.assents)
                    {
                        list.Add(new RegistrationFields(raw));
                    }
                
                }
                else if (_apiDataType == ApiDataTypes.F_VERIFY_AUTHENTICATIONDATA)
                {
                    foreach (var raw in mFOutRawObject.inputs)
                    {
                        list.Add(new RegistrationFields(raw));
                    }
                    foreach (var raw in mFOutRawObject.assents)
                    {
                        list.Add(new RegistrationFields(raw));
                    }
                
                }
                return list;
            }
        }
    }

    /// <summary>
    /// Either a text input or a consent checkbox. mType tells which. mValueInput is filled only for
    /// inputs and mValueAssent only for assents.
    /// </summary>
    public class RegistrationFields
    {
        public string mApiId;
        public string mName;
        public bool mRequired;
        public bool mPassword;
        public string mValueInput;
        public bool mValueAssent;
        public string mError;
        public RegistrationFieldType mType;

        public RegistrationFields(Api.ApiRawObjects.Teldero.formInput lRawInput)
        {
            mApiId = lRawInput.name;
            mName = lRawInput.description;
            mError = lRawInput.errorDesc;
            mValueInput = lRawInput.value;
            mType = RegistrationFieldType.INPUT;
            // Only the exact string "true" makes a field required; "True" or null gives false.
            if ("true".Equals(lRawInput.required))
            {
                mRequired = true;
            }
            else
            {
                mRequired = false;
            }
            // Any name containing "password", in any case (for example "newPassword"), marks the
            // input as a password field. Assents never set this flag.
            if (lRawInput.name != null &&lRawInput.name.ToLower().Contains("password"))
            {
                mPassword = true;
            }
        }
        public RegistrationFields(Api.ApiRawObjects.Ptp.formInput lRawInput)
        {
            mApiId = lRawInput.name;
            mName = lRawInput.description;
            mError = lRawInput.errorDesc;
            mValueInput = lRawInput.value;
            mType = RegistrationFieldType.INPUT;
            if ("true".Equals(lRawInput.required))
            {
                mRequired = true;
            }
            else
            {
                mRequired = false;
            }
            if (lRawInput.name != null && lRawInput.name.ToLower().Contains("password"))
            {
                mPassword = true;
            }
        }

        public RegistrationFields(Api.ApiRawObjects.Teldero.formAssent lRawAssent)
        {
            mApiId = lRawAssent.id;
            mName = lRawAssent.description;
            mError = lRawAssent.errorDesc;
            mType = RegistrationFieldType.ASSENT;
            // Assent values accept "true" or "True". Every other value, including null, means not
            // given.
            if ("true".Equals(lRawAssent.value) || "True".Equals(lRawAssent.value))
            {
                mValueAssent = true;
            }
            else
            {
                mValueAssent = false;
            }
            if ("true".Equals(lRawAssent.required))
            {
                mRequired = true;
            }
            else
            {
                mRequired = false;
            }
        }

        public RegistrationFields(Api.ApiRawObjects.Ptp.formAssent lRawAssent)
        {
            mApiId = lRawAssent.id;
            mName = lRawAssent.description;
            mError = lRawAssent.errorDesc;
            mType = RegistrationFieldType.ASSENT;
            if ("true".Equals(lRawAssent.value) || "True".Equals(lRawAssent.value))
            {
                mValueAssent = true;
            }
            else
            {
                mValueAssent = false;
            }
            if ("true".Equals(lRawAssent.required))
            {
                mRequired = true;
            }
            else
            {
                mRequired = false;
            }
        }
    }
}
