/*
 * Shared request and response plumbing for API calls. ApiBaseJsonObject carries the error and
 * description fields of JSON replies. ApiBaseObject holds a request's raw payload, its In/Out
 * data, its API type and the last ApiError. Subclasses set _apiDataType and implement SetOutData,
 * and ApiObjectResolver maps that type to concrete In/Out classes. Authorize, IsBlocked and
 * GetBlockedInfo all read the auth entries of ApiDataError's raw result, so ApiDataError must be
 * set before they mean anything. ApiConfiguration holds per-request defaults such as URL, cache
 * flags and accepted error codes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.DataModel.UserLayer;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;

namespace QuareLix.DataModel.Api
{
    // Basic Api >>> In and Out >>> JSON responses
    public abstract class ApiBaseJsonObject
    {
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Not read from or written to JSON, so it keeps whatever value code assigns after
        /// deserialization.
        /// </summary>
        [JsonIgnore]
        public int HttpStatus { get; set; }

        /// <summary>
        /// Also left out of JSON; a public field defaulting to 15, the same default as
        /// ApiConfiguration.ForcedCacheValidity.
        /// </summary>
        [JsonIgnore]
        public int ForcedCacheValidity = 15;

        public virtual bool CanBeCached => true;
    }

    public abstract class ApiBaseObject
    {
        /// <summary>
        /// These are untyped request input, output and raw payload. _rawObject is what Authorize
        /// and UnAuthorize edit, and _apiDataType is what GetApiTypeIn and GetApiTypeOut resolve
        /// against.
        /// </summary>
        protected object _apiDataIn;
        protected object _apiDataOut;
        protected object _rawObject;
        protected ApiDataTypes _apiDataType;

        public abstract void SetOutData(object outData, bool cached = false);

        public bool Authorized { get; set; }

        public string ApiDataOut { get; set; }

        public ApiError ApiDataError { get; set; }

        public ApiConfiguration ApiDataConfiguration { get; set; }

        /// <summary>
        /// Leaves _rawObject null, so for such requests Authorize only logs and UnAuthorize does
        /// nothing.
        /// </summary>
        public ApiBaseObject()
        {
        }

        public ApiBaseObject(string appVersion)
        {
            _rawObject = new ApiRawObjects.Ptp.@object
            {
                appVersion = appVersion
            };
        }

        public ApiBaseObject(string appVersion, string msisdn)
        {
            // Any device type other than iOS is reported as "android".
            string device = DependencyServiceExt.Get<IPlatformUtils>().GetDeviceType() == IPlatformUtils.DeviceType.iOS ? "ios" : "android";

            _rawObject = new ApiRawObjects.Teldero.@object
            {
                appVersion = appVersion,
                msisdn = msisdn,
                platform = device
            };

            // Needs IUserManager registered in Ioc. With no active user, or an empty
            // mMagnumReleated value, magnumMSISDN stays unset.
            var userManager = Ioc.Resolve<IUserManager>();
            if (userManager.ActiveUser != null)
            {
                var magnumMsisdn = userManager.ActiveUser.mMagnumReleated;
                if (!string.IsNullOrEmpty(magnumMsisdn))
                {
                    ((ApiRawObjects.Teldero.@object)_rawObject).magnumMSISDN = magnumMsisdn;
                }
            }
        }

        public ApiDataTypes GetApiType()
        {
            return _apiDataType;
        }

        public Type GetApiTypeIn()
        {
            return ApiObjectResolver.InObjectType(_apiDataType);
        }

        public Type GetApiTypeOut()
        {
            return ApiObjectResolver.OutObjectType(_apiDataType);
        }

        public object GetApiDataIn()
        {
            return _apiDataIn;
        }

        /// <summary>
        /// A plain cast: it throws InvalidCastException when input is not a T, and it throws for
        /// null when T is a non-nullable value type.
        /// </summary>
        public T GetCastedApiData<T>(object input)
        {
            return (T)input;
        }

        /// <summary>
        /// Copies the auth entries of the failed response into the request payload and writes code
        /// into the first entry. It checks ApiDataError's raw result first, and only if that result
        /// has no auth entries does it look one level back at PrewiousApiError. The array is
        /// assigned by reference, so the request and the error share it. Example: the current
        /// result has an empty auth array and the previous one has one entry; that entry gets the
        /// code, becomes data.auth, and Authorized turns true.
        /// </summary>
        public virtual void Authorize(string code)
        {
            var data = _rawObject as @object;
            if (data != null)
            {
                if (ApiDataError != null && ApiDataError.RawResultApiData != null)
                {
                    var raw = ApiDataError.RawResultApiData as result;

                    if (raw != null)
                    {
                        if (raw.auth != null && raw.auth.Length > 0)
                        {
                            raw.auth[0].authValue = code;

                            data.auth = raw.auth;
                            Authorized = true;
                            return;
                        }
                        else
                        {
                            if (ApiDataError.PrewiousApiError?.RawResultApiData != null)
                            {
                                raw = ApiDataError.PrewiousApiError.RawResultApiData as result;
                                if (raw?.auth?.Length > 0)
                                {
                                    raw.auth[0].authValue = code;

                                    data.auth = raw.auth;
                                    Authorized = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when the payload is not an @object, there is no usable result, or neither
            // result has auth entries. Authorized is left as it was.
            Log.d(this, "Unable to authorize request.");
        }

        public virtual void UnAuthorize()
        {
            var data = _rawObject as @object;
            if (data != null)
            {
                data.auth = null;
                Authorized = false;
            }
        }

        /// <summary>
        /// Checks only the first auth entry of the current error's result; the previous error is
        /// not consulted.
        /// </summary>
        public bool IsBlocked()
        {
            if (ApiDataError != null && ApiDataError.RawResultApiData != null)
            {
                var raw = ApiDataError.RawResultApiData as result;

                if (raw != null && raw.auth != null && raw.auth.Length > 0)
                {
                    if (raw.auth[0].isBlocked == authIsBlocked.yes)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns string.Empty when there is no result or no auth entry; otherwise it returns the
        /// first entry's blockedInfo as stored.
        /// </summary>
        public string GetBlockedInfo()
        {
            if (ApiDataError != null && ApiDataError.RawResultApiData != null)
            {
                var raw = ApiDataError.RawResultApiData as result;

                if (raw != null && raw.auth != null && raw.auth.Length > 0)
                {
                    return raw.auth[0].blockedInfo;
                }
            }

            return string.Empty;
        }
    }

    public class ApiError
    {
        /// <summary>
        /// Static and not readonly, so assigning it changes the value seen everywhere.
        /// </summary>
        public static int BlackOutCode = -999;

        public const int InvalidToken = ApiErrorCodes.HTTP_FORBIDDEN;
        public const int AccountCodeRequired = ApiErrorCodes.AUTH_CODE_REQUIRED;
        public const int AccountCodeAccessFailed = ApiErrorCodes.AUTH_BAD_CODE;
        public const int AccountCodeAttemptExceeded = ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE;
        public const int NeedLogin = ApiErrorCodes.ERROR_AUTOLOG_30;
        public const int MobileMobileServicesDisabled = ApiErrorCodes.ERROR_AUTOLOG_31;

        /// <summary>
        /// Starts at -1. The code/description constructor overwrites it, and the raw-result
        /// constructors set it from errorCode.
        /// </summary>
        public int ErrorCode = -1;

        public string ErrorDescription { get; set; } = string.Empty;

        public object RawResultApiData { get; set; }

        public DateTime CahceTimeStamp { get; set; }

        public ApiError PrewiousApiError { get; set; }

        public bool CachedData { get; set; }

        public ApiError(int code, string errorDesc)
        {
            ErrorCode = code;
            ErrorDescription = errorDesc;
        }

        public ApiError(QuareLix.DataModel.Api.ApiRawObjects.Ocp.Result rawApiResult, ApiError prewiousApiError)
        {
            // TryParse writes 0 into ErrorCode when errorCode is null or not an integer. For
            // example, "12a" gives 0 and "401" gives 401.
            int.TryParse(rawApiResult.errorCode, out ErrorCode);
            ErrorDescription = rawApiResult.errorDesc;
            // Chains the earlier error so Authorize can fall back to its auth entries.
            PrewiousApiError = prewiousApiError;
            RawResultApiData = rawApiResult;
        }

        public ApiError(QuareLix.DataModel.Api.ApiRawObjects.Teldero.result rawApiResult, ApiError prewiousApiError)
        {
            int.TryParse(rawApiResult.errorCode, out ErrorCode);
            ErrorDescription = rawApiResult.errorDesc;
            PrewiousApiError = prewiousApiError;
            RawResultApiData = rawApiResult;
        }

        public ApiError(QuareLix.DataModel.Api.ApiRawObjects.Ptp.result rawApiResult, ApiError prewiousApiError)
        {
            int.TryParse(rawApiResult.errorCode, out ErrorCode);
            ErrorDescription = rawApiResult.errorDesc;
            PrewiousApiError = prewiousApiError;
            RawResultApiData = rawApiResult;
        }
    }

    public class ApiConfiguration
    {
        /// <summary>
        /// Initializers run per instance, so UrlString copies GlobalSettings.ApiUrl and
        /// LastUsedTime takes the clock when each configuration is created.
        /// </summary>
        public string UrlString { get; set; } = GlobalSettings.ApiUrl;

        public bool RequiresBasicAuth { get; set; }

        public DateTime LastUsedTime { get; set; } = DateTime.Now;

        public bool CacheEnabled { get; set; } = true;

        public int ForcedCacheValidity { get; set; } = 15;

        public string UniqueKeyPerReq { get; set; }

        /// <summary>
        /// Each instance gets its own list, which starts with only 0.
        /// </summary>
        public List<int> CorrectErrorsCodes { get; set; } = new List<int> { 0 };
    }
}
