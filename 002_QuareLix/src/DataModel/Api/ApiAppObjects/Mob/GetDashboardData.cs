/*
 * Builds the requests for the dashboard and recharge-history calls and turns their raw responses
 * into values the app can use. Each constructor wraps the shared _rawObject in a raw input object
 * and stores it as _apiDataIn. The caller later passes the response to SetOutData, which keeps it
 * and updates ApiDataError. GetRechargeHistory then exposes the kept response as a list of
 * RechargeDetail, newest first, through RechargeList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using System.Globalization;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
	internal class GetDashboardData : ApiBaseObject
	{
		private getDashboardDataAPIOut mOutRawObject;

		public getDashboardDataAPIOut OutRawObject
		{
			get { return mOutRawObject; }
		}

	    public GetDashboardData(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
		{
			_apiDataType = ApiDataTypes.M_GET_DASHBOARD_DATA;
			ApiDataConfiguration = new ApiConfiguration();

			getDashboardDataAPIIn tIn = new getDashboardDataAPIIn { @object = _rawObject as @object };
			_apiDataIn = tIn;
		}

		/// <summary>
		/// A fresh non-null response replaces ApiDataError with one built from its result and the
		/// previous error; a cached or a null response instead marks the existing error as cached.
		/// </summary>
		public override void SetOutData(object lOutData, bool lCached = false)
		{
			var tOut = lOutData as getDashboardDataAPIOut;
			mOutRawObject = tOut;
			_apiDataOut = tOut;
			if (!lCached && tOut != null)
				ApiDataError = new ApiError(tOut.result, ApiDataError);
			else
				ApiDataError.CachedData = true;
		}
	}

	public class GetRechargeHistory : ApiBaseObject
	{
		private getRechargeHistoryAPIOut _mOutRawObject;
		const  string DatePattIn          = "yyyy-MM-dd";

	    /// <summary>
	    /// Read once, in the constructor, to build the default start date; changing it after
	    /// construction does not touch the startDate already formatted into the request.
	    /// </summary>
	    public int RechargeHistoryDays = 30;

	    public GetRechargeHistory( string        lMsisdn
	                             , DateTime?     aStartDate = null
	                             , DateTime?     aEndDate = null
	        ) : base(GlobalSettings.AppVersionForApi, lMsisdn)
	    {
	        _apiDataType        = ApiDataTypes.M_GET_RECHARGE_HISTORY;
	        ApiDataConfiguration = new ApiConfiguration();

			getRechargeHistoryAPIIn tIn = new getRechargeHistoryAPIIn { @object = _rawObject as @object };

	        // Without a start date the window opens RechargeHistoryDays before the current local
	        // time, formatted as yyyy-MM-dd, so the time of day is dropped.
	        if (aStartDate == null)
	        {
		        tIn.startDate = DateTime.Now.AddDays(-RechargeHistoryDays).ToString(DatePattIn);
	        }
	        else
	        {
		        tIn.startDate = aStartDate.Value.ToString(DatePattIn);
	        }

	        // Without an end date the window closes on today's date, again with no time part.
	        if (aEndDate == null)
	        {
		        tIn.endDate = DateTime.Now.ToString(DatePattIn);
	        }
	        else
	        {
		        tIn.endDate = aEndDate.Value.ToString(DatePattIn);
	        }

			_apiDataIn = tIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var tOut = lOutData as getRechargeHistoryAPIOut;
            _mOutRawObject = tOut;
            _apiDataOut = tOut;
            // Unlike the dashboard call, a fresh null response leaves ApiDataError as it was; only
            // cached data marks it as cached.
            if (!lCached)
            {
                if (tOut != null)
					ApiDataError = new ApiError(tOut.result, ApiDataError);
			}
			else
				ApiDataError.CachedData = true;
		}

        public List<RechargeDetail> RechargeList
        {
            get
            {
                // Returns null, not an empty list, when there is no response or no recharge array,
                // and builds a new list on every read.
                if (_mOutRawObject != null && _mOutRawObject.recharge != null)
                {
                    var tList = new List<RechargeDetail>();
                    foreach (var item in _mOutRawObject.recharge)
                    {
                        // A recharge whose date the invariant culture cannot parse is logged and
                        // left out, so one bad row does not fail the whole list.
                        try
                        {
                            tList.Add(new RechargeDetail(item.amount
                                                        , DateTime.Parse(item.rechargeDate, CultureInfo.InvariantCulture)
                                                        , item.rechargedBy));
						}
                        catch (Exception e)
                        {
                            Log.e(this, $"Can not create RechargeDetail object: {e.Message}");
                        }
                    }
                    // Sorted newest first by the parsed recharge date.
                    return tList.OrderByDescending(recharge => recharge.mRechargeDate).ToList();
                }
                return null;
            }
        }
    }

    public class RechargeDetail
    {
        public string      mAmount;
        public DateTime    mRechargeDate;
        public string      mRechargedBy;

        public RechargeDetail( string   mAmount
                             , DateTime mRechargeDate
                             , string   lRechargedBy
            )
        {
            this.mAmount       = mAmount;
            this.mRechargeDate = mRechargeDate;
            // A null, empty or whitespace-only name becomes an empty string, so readers never get
            // null here; the amount stays the raw string.
            mRechargedBy       = string.IsNullOrWhiteSpace(lRechargedBy) ? string.Empty : lRechargedBy;

		}
	}
}
