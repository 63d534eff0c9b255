/*
 * Requests the order list for one account and turns the raw reply into OrderDetails rows for
 * display. The constructor builds a getOrdersAPIIn from the base object's _rawObject, the account
 * id and an optional filter, and stores it as _apiDataIn. The reply then goes to SetOutData, which
 * keeps it in mOutRawObject and records its result in ApiDataError. OrdersList reads that stored
 * reply, so it returns an empty list until a reply with orders has arrived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;
using System.Globalization;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetOrders : ApiBaseObject
    {
        /// <summary>
        /// Reply stored by SetOutData. It is null before then, or when the reply is not a
        /// getOrdersAPIOut, and OrdersList treats null as having no orders.
        /// </summary>
        private getOrdersAPIOut mOutRawObject;

        /// <summary>
        /// The filter is only checked for null. When one is given, it is sent with its contents.
        /// </summary>
        public GetOrders(string lAccountId, filter lFilter = null) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_ORDERS;

            ApiDataConfiguration = new ApiConfiguration();

            getOrdersAPIIn apiIn;
            apiIn = new getOrdersAPIIn();

            // The as cast leaves @object null when _rawObject is not a Ptp object.
            apiIn.@object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object;
            apiIn.accountId = lAccountId;
            if (lFilter != null)
            {
                apiIn.filter = lFilter;
            }           

            _apiDataIn = apiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getOrdersAPIOut outRawData = lOutData as getOrdersAPIOut;

            mOutRawObject = outRawData;

            _apiDataOut = outRawData;
            // A fresh reply rebuilds ApiDataError from its result and passes in the previous error
            // object. A cached reply keeps the existing error and only flags it as cached.
            if (!lCached)
            {
                ApiDataError = new ApiError(outRawData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public List<OrderDetails> OrdersList()
        {
            List<OrderDetails> lResult = new List<OrderDetails>();

            if (mOutRawObject != null && mOutRawObject.orders != null)
            {

                foreach (var lOrder in mOutRawObject.orders)
                {
                    lResult.Add(new OrderDetails(lOrder));
                }
            }
            // Rows are sorted newest first by the parsed day. OrderByDescending is stable, so
            // orders from the same day keep the order they had in the reply.
            return lResult.OrderByDescending(item => item.mDate).ToList();
        }

    }

    public class OrderDetails
    {
        public string Number { get; set; }
        public DateTime mDate { get; set; }
        public string Description { get; set; }
        public string mState { get; set; }
        public string Date { get; set; }

        public OrderDetails(order lOrder)
        {
            this.Number = lOrder.number;
            // The raw date must be exactly in yyyy-MM-dd form, otherwise ParseExact throws out of
            // the constructor. Date then holds the same day in dd-MM-yyyy form for display.
            mDate = System.DateTime.ParseExact(lOrder.date, "yyyy-MM-dd", CultureInfo.InvariantCulture).Date;
            this.Date = mDate.ToString("dd-MM-yyyy");
            this.Description = HtmlCleaner.StripHTML(lOrder.description);
            mState = GetStateText(lOrder.status);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. A lowercase status, an unlisted one or a null one
        /// falls to the default branch, which logs it and returns the other-state text.
        /// </summary>
        public string GetStateText(string lStatus)
        {
            switch (lStatus)
            {
                case "OPEN":
                case "IN_PROGRESS":
                case "CANCELING":
                case "REVERSING":
                    return Str.lOrdertateOpened.Value();
                case "COMPLETED":
                case "CANCELED":
                case "HALTED":
                case "REVERSED":
                case "REVERSIBLE":
                    return Str.lOrderStateClosed.Value();
                default:
                    Log.d(this, "I received state which is not in doc: " + lStatus);
                    return Str.lOrderStateOther.Value();
            }
        }
    }
}
