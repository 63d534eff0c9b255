/*
 * Requests the lines of one invoice, chosen by invoice id, for an msisdn. The id is also passed as
 * UniqueKeyPerReq in the request configuration. SetOutData stores the response, and InvoiceLines
 * copies each raw line into an InvoiceLine.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetInvoiceLines : ApiBaseObject
    {
        private getInvoiceLinesAPIOut _outRawObject;

        public GetInvoiceLines(string lMsisdn, string lInvoiceId) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_INVOICE_LINES;
            // The invoice id goes into the configuration as UniqueKeyPerReq as well as into the
            // request body.
            ApiDataConfiguration = new ApiConfiguration
            {
                UniqueKeyPerReq = lInvoiceId
            };
            var apiDataIn = new getInvoiceLinesAPIIn
            {
                @object = _rawObject as @object,
                invoiceId = lInvoiceId
            };

            _apiDataIn = apiDataIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var apiDataOut = lOutData as getInvoiceLinesAPIOut;

            _outRawObject = apiDataOut;
            _apiDataOut = apiDataOut;

            // A response of another type leaves the stored object null, so InvoiceLines then
            // returns an empty list.
            if ( !lCached )
            {
                if ( apiDataOut != null )
                    ApiDataError = new ApiError( apiDataOut.result, ApiDataError );
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Builds a new list on every read, and it is empty rather than null when there is no data.
        /// </summary>
        public List<InvoiceLine> InvoiceLines
        {
            get
            {
                var invoiceLines = new List<InvoiceLine>();
                if (_outRawObject != null && _outRawObject.invoiceLine != null)
                {
                    foreach (var apiInvoiceLine in _outRawObject.invoiceLine)
                    {
                        // Amounts are copied as raw strings, with no parsing.
                        InvoiceLine invoiceLine = new InvoiceLine()
                        {
                            mMsisdn = apiInvoiceLine.msisdn,
                            mDescription = apiInvoiceLine.description,
                            mSubscriptionAmount = apiInvoiceLine.subscriptionAmount,
                            mOverAmount = apiInvoiceLine.overAmount,
                            mGrossAmount = apiInvoiceLine.grossAmount
                        };
                        invoiceLines.Add(invoiceLine);
                    }
                }
                return invoiceLines;
            }
        }
    }

    /// <summary>
    /// Holds one invoice line exactly as the service sent it, all as strings.
    /// </summary>
    public class InvoiceLine
    {
        public string mMsisdn;
        public string mDescription;
        public string mSubscriptionAmount;
        public string mOverAmount;
        public string mGrossAmount;
    }


}
