/*
 * Requests the logged-in customer's authorization data, which needs no parameters beyond the base
 * raw object. The response handed to SetOutData is read through properties that give a fallback
 * value when nothing is stored: an empty account list, a null customer id, false for IsMagnum and
 * Segment.Unknown.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
    using QuareLix.Utils;

    using System;
    using System.Collections.Generic;
    using System.Linq;


    public class GetCustomerAuthData : ApiBaseObject
    {
        private getCustomerAuthDataAPIOut mOutRawObject;

        public GetCustomerAuthData() : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA;
            ApiDataConfiguration = new ApiConfiguration();
            getCustomerAuthDataAPIIn lApiDataIn = new getCustomerAuthDataAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            _apiDataIn = lApiDataIn;
        }

        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getCustomerAuthDataAPIOut lListOut = lOutData as getCustomerAuthDataAPIOut;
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
        /// Copies the raw account array into a new list. With no stored response the result is an
        /// empty list, not null.
        /// </summary>
        public List<string> Accounts
        {
            get
            {
                if(mOutRawObject != null)
                {
                    return mOutRawObject.accounts.ToList();
                }
                return new List<string>() ;
            }
        }

        public string CustomerId
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.customerId;
                }
                return null;
            }
        }

        /// <summary>
        /// True only when a response is stored and its relatedMobileService flag is set.
        /// </summary>
        public bool IsMagnum
        {
            get
            {
                return mOutRawObject != null && mOutRawObject.relatedMobileService;
            }
        }

        /// <summary>
        /// customerType is compared without regard to case. "individual" gives Ind, and every other
        /// value, "business" among them, gives Biz.
        /// </summary>
        public Segment Segment
        {
            get
            {
                if (mOutRawObject == null)
                {
                    return Segment.Unknown;
                }
                if (!mOutRawObject.customerType.ToLower().Equals("individual"))
                {
                    return Segment.Biz;
                }
                return Segment.Ind;
            }
        }
    }
}
