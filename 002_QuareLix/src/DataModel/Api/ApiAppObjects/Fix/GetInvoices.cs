/*
 * Requests invoices for a list of accounts issued from the first day of the same month one year
 * back up to today. GetInvoicesList then picks the invoices of one account from the response
 * stored by SetOutData and sorts them by issue date, newest first.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
    using QuareLix.Utils;
  
    public class GetInvoices : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getInvoicesAPIOut mOutRawObject;

        public GetInvoices(List<string> lAccounts)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_INVOICES;
            ApiDataConfiguration = new ApiConfiguration();
            getInvoicesAPIIn lListIn = new getInvoicesAPIIn();
            invoicesFilter lFilter = new invoicesFilter();
            // The day is set to 1, so a run on day 15 of month 3 of year N asks for invoices from
            // day 1 of month 3 of year N-1 up to the current date.
            DateTime lToday = DateTime.Now.ToLocalTime();
            DateTime lYearBefore = new DateTime(lToday.AddYears(-1).Year, lToday.Month, 1);
            invoiceIssueDate lDate = new invoiceIssueDate();
            lDate.startDate = lYearBefore.ToString("yyyy-MM-dd");
            lDate.endDate = lToday.ToString("yyyy-MM-dd");
            lFilter.invoiceIssueDate = lDate;
            lListIn.filter = lFilter;
            lListIn.@object = _rawObject as @object;
            lListIn.accounts = lAccounts.ToArray();
            _apiDataIn = lListIn;
        }

        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getInvoicesAPIOut lListOut = lOutData as getInvoicesAPIOut;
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
        /// Must be called only after SetOutData has stored a response, and with a non-null
        /// lMainApiId. Invoices whose accountId equals it exactly are kept and sorted by
        /// mIssueDate, latest first. With no invoices array the result is an empty list.
        /// </summary>
        public List<InvoiceDetails> GetInvoicesList(string lMainApiId)
        {
            List<InvoiceDetails> lList = new List<InvoiceDetails>();
            if (mOutRawObject.invoices != null)
            {
                foreach (invoices lInvoice in mOutRawObject.invoices)
                {
                    if (lMainApiId.Equals(lInvoice.accountId))
                    {
                        lList.Add(new InvoiceDetails(lInvoice.invoice));
                    }
                }

                lList = lList.OrderByDescending(item => item.mIssueDate).ToList();
            }
            return lList;
        }
    }
}
