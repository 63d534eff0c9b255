/*
 * Requests balances for a list of accounts and answers per-account questions about the response.
 * The constructor copies the account list into the request. Once SetOutData has stored the raw
 * response, GetBillingStartDate, GetBillingEndDate and GetBalance each find the first entry whose
 * accountId matches and read one field from it. All three return null before a response is set, or
 * when the account or the field is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class GetBallance : ApiBaseObject
    {
        private getBallanceAPIOut mOutRawObject;

        /// <summary>
        /// lAccounts is copied with ToArray, so later changes to the list do not reach the request;
        /// a null list throws here.
        /// </summary>
        public GetBallance(List<string> lAccounts)
            :base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_BALLANCE;
            ApiDataConfiguration = new ApiConfiguration();

            getBallanceAPIIn lRequest = new getBallanceAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Ptp.@object,
                accounts = lAccounts.ToArray()
            };

            _apiDataIn = lRequest;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getBallanceAPIOut lResponse = lOutData as getBallanceAPIOut;
            mOutRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!lCached)
            {
                ApiDataError = new ApiError(lResponse.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Parses startDate strictly as a four-digit year, two-digit month and two-digit day joined
        /// by hyphens, using the invariant culture, and returns midnight of that day. Any other
        /// shape, such as slashes or a trailing time, throws FormatException instead of returning
        /// null.
        /// </summary>
        public DateTime? GetBillingStartDate(string lAccountNumber)
        {
            if (mOutRawObject != null && mOutRawObject.account != null)
            {
                // Equals is called on lAccountNumber, so the match is exact and case-sensitive. An
                // entry whose accountId is null simply does not match.
                accountBallance lAccount =
                    mOutRawObject.account.FirstOrDefault(item => lAccountNumber.Equals(item.accountId));

                if (lAccount != null && lAccount.billingCycle != null && lAccount.billingCycle.startDate != null)
                {
                    return DateTime.ParseExact(lAccount.billingCycle.startDate, "yyyy-MM-dd",
                        CultureInfo.InvariantCulture);
                }

               
            }

            return null;
        }

        /// <summary>
        /// Works like GetBillingStartDate but reads endDate, with the same strict format and the
        /// same FormatException on other shapes.
        /// </summary>
        public DateTime? GetBillingEndDate(string lAccountNumber)
        {
            if (mOutRawObject != null && mOutRawObject.account != null)
            {
                accountBallance lAccount =
                    mOutRawObject.account.FirstOrDefault(item => lAccountNumber.Equals(item.accountId));

                if (lAccount != null && lAccount.billingCycle != null && lAccount.billingCycle.endDate != null)
                {
                    return DateTime.ParseExact(lAccount.billingCycle.endDate, "yyyy-MM-dd",
                        CultureInfo.InvariantCulture);
                }
                
            }

            return null;
        }

        /// <summary>
        /// Returns the balance as the raw string from the response, without parsing it; null when
        /// any level on the way is missing.
        /// </summary>
        public string GetBalance(string lAccountNumber)
        {
            if (mOutRawObject == null || mOutRawObject.account == null)
            {
                return null;
            }

            accountBallance lAccount = mOutRawObject.account.FirstOrDefault(item => lAccountNumber.Equals(item.accountId));

            if (lAccount == null || lAccount.balance == null || lAccount.balance.value == null)
            {
                return null;
            }

            return lAccount.balance.value;
        }
        
    }
}
