/*
 * Requests current usage for one account and phone number, and keeps the response handed to
 * SetOutData. Before that call, or when the response has no summary or balance array, UsageSummary
 * and UsageBalance return null and not empty lists.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class GetCurrentUsage : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getCurrentUsageAPIOut mOutRawObject;

        /// <summary>
        /// lMainApiId is sent as the account id and lServiceNumber as the phone number.
        /// </summary>
        public GetCurrentUsage(string lMainApiId, string lServiceNumber)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_CURRENT_USAGE;
            ApiDataConfiguration = new ApiConfiguration();
            getCurrentUsageAPIIn lApiDataIn = new getCurrentUsageAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            lApiDataIn.accountId = lMainApiId;
            lApiDataIn.phoneNumber = lServiceNumber;

            _apiDataIn = lApiDataIn;
        }


        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getCurrentUsageAPIOut lListOut = lOutData as getCurrentUsageAPIOut;
            mOutRawObject = lListOut;
            _apiDataOut = lListOut;
            if (!lCached)
            {
                ApiDataError = new ApiError(lListOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Each read copies the raw array into a new list, so changes to the returned list do not
        /// reach the stored response.
        /// </summary>
        public List<usageSummary> UsageSummary
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.usageSummary != null)
                {
                    return mOutRawObject.usageSummary.ToList();
                }
                return null;
            }
        }

        public List<usageBalance> UsageBalance
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.usageBalance != null)
                {
                    return mOutRawObject.usageBalance.ToList();
                }
                return null;
            }
        }
    }
}
