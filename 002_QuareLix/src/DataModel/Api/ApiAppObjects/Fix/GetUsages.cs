/*
 * Requests usage records for one phone number of an account over a date range and turns them into
 * ConnectionDetails rows. Only the date part of both bounds is sent, in yyyy-MM-dd form.
 * GetConnectionsList filters the stored reply by usage type, converts each record, and sorts the
 * rows newest first.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class GetUsages : ApiBaseObject
    {
        private getUsagesAPIOut mOutRawObject;

        public GetUsages(string lMainApiId, string lServiceNumber, DateTime lStartDate, DateTime lEndTime) : base(
                QuareLix.Utils.GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_USAGES;

            ApiDataConfiguration = new ApiConfiguration();

            getUsagesAPIIn apiIn;
            apiIn = new getUsagesAPIIn();

            apiIn.@object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object;
            apiIn.accountId = lMainApiId;
            apiIn.phoneNumber = lServiceNumber;
            // The time of day of both bounds is dropped here.
            apiIn.startDate = lStartDate.ToString("yyyy-MM-dd");
            apiIn.endDate = lEndTime.ToString("yyyy-MM-dd");
            _apiDataIn = apiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getUsagesAPIOut outRawData = lOutData as getUsagesAPIOut;

            mOutRawObject = outRawData;

            _apiDataOut = outRawData;
            if (!lCached)
            {
                ApiDataError = new ApiError(outRawData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public List<ConnectionDetails> GetConnectionsList(List<UsageType> lCallFilter)
        {
            List<ConnectionDetails> lResult = new List<ConnectionDetails>();

            // When there is no reply or no callDetails, the result is an empty list.
            if (mOutRawObject?.callDetails != null)
            {
                List<QuareLix.DataModel.Api.ApiRawObjects.Ptp.callDetails> lCallDetailsFilter = new List<callDetails>();

                // lCallFilter must not be null, and an empty filter means all records. Otherwise
                // each usage type adds the records whose callTypeName equals
                // ConnectionDetails.UsageTypeToString of that type, so a type listed twice adds
                // its records twice.
                if (lCallFilter.Count() == 0)
                {
                    lCallDetailsFilter = mOutRawObject.callDetails.ToList();
                }
                else
                {
                    foreach (var lUsageType in lCallFilter)
                    {
                        lCallDetailsFilter.AddRange(mOutRawObject.callDetails.Where(item => ConnectionDetails.UsageTypeToString(lUsageType).Equals(item.callTypeName)));
                    }
                }

                foreach (var lConnectBean in lCallDetailsFilter)
                {
                    lResult.Add(new ConnectionDetails(lConnectBean));
                }
                // Sorting happens after filtering, so records gathered one type at a time end up
                // interleaved by mConnectionTimeStamp, newest first.
                lResult = lResult.OrderByDescending(item => item.mConnectionTimeStamp).ToList();
            }

            return lResult;
        }
    }
}
