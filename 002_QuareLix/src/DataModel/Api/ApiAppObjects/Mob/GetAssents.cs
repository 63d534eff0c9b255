using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    /// <summary>
    /// Request object for marketing consents, optionally with their parameters.
    /// </summary>
    class GetAssents : ApiBaseObject
    {
        private getAssentsAPIOut _outRawObject;

        /// <summary>
        /// When assent contains this flag it means this is no longer valid
        /// </summary>
        public static readonly string ASSENT_STATUS_D = "d";

        /// <summary>
        /// When assent contains this flag it is still active
        /// </summary>
        public static readonly string ASSENT_STATUS_A = "a";

        /// <summary>
        /// Assent id marked as special
        /// </summary>
        public static readonly string SPECIAL_ASSENT_4016 = "4016";


        public GetAssents(string msisdn, getAssentsAPIInWithParams withParams = getAssentsAPIInWithParams.no, bool withParamsFieldSpecified = true)
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_ASSENTS;
            ApiDataConfiguration = new ApiConfiguration();
            getAssentsAPIIn lApiRawObject = new getAssentsAPIIn();
            lApiRawObject.@object = _rawObject as ApiRawObjects.Teldero.@object;
            lApiRawObject.withParams = withParams;
            // withParamsSpecified decides whether withParams is sent at all, so false omits it
            // even when it is set.
            lApiRawObject.withParamsSpecified = withParamsFieldSpecified;
            _apiDataIn = lApiRawObject;
        }

        /// <summary>
        /// Set raw out object after api call.
        /// </summary>
        /// <param name="outData">Object recived from API call.</param>
        public override void SetOutData(object outData, bool cached = false)
        {
            var getAssentsOut = outData as getAssentsAPIOut;

            _outRawObject = getAssentsOut;
            _apiDataOut = getAssentsOut;

            if (!cached)
            {
                // getAssentsOut must not be null here or reading result throws.
                ApiDataError = new ApiError(getAssentsOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Gets list of assents
        /// </summary>
        public List<assent> AssentList
        {
            get
            {
                if (_outRawObject != null && _outRawObject.assent != null)
                {
                    // Returns null instead of an empty list when there is no data; callers must
                    // check.
                    return _outRawObject.assent.ToList();
                }

                return null;
            }
        }
        /// <summary>
        /// get assent with id 4016 if it is not accepted
        /// </summary>
        public assent NotAccepted4016Assent
        {
            get
            {
                if (_outRawObject != null && _outRawObject.assent != null)
                {
                    // Only the first assent with id 4016 is checked.
                    var assent4016 = _outRawObject.assent.FirstOrDefault(x => x.assentId == SPECIAL_ASSENT_4016);

                    // Any status other than "a", including "d" or null, counts as not accepted.
                    if (assent4016 != null && assent4016.assentStatus != ASSENT_STATUS_A)
                    {
                        return assent4016;
                    }
                }

                // Null means either no data, no 4016 assent, or one that is accepted.
                return null;
            }
        }
    }
}
