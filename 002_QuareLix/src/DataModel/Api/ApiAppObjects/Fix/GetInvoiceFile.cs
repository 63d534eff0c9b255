/*
 * Requests the file of one invoice by id and type, and exposes the URL from the response handed to
 * SetOutData. The invoice id is also set as the configuration's UniqueKeyPerReq.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
    using QuareLix.Utils;

    public class GetInvoiceFile : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getInvoiceFileAPIOut mOutRawObject;

        public GetInvoiceFile(string lInvoiceId, string lInvoiceType)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_INVOICE_FILE;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.UniqueKeyPerReq = lInvoiceId;
            getInvoiceFileAPIIn lApiDataIn = new getInvoiceFileAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            lApiDataIn.invoice = new invoice();
            lApiDataIn.invoice.id = lInvoiceId;
            lApiDataIn.invoice.type = lInvoiceType;

            _apiDataIn = lApiDataIn;
        }

        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getInvoiceFileAPIOut lListOut = lOutData as getInvoiceFileAPIOut;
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
        /// Null until a response is stored. After that it is whatever invoiceUrl the response
        /// holds, which can also be null.
        /// </summary>
        public string mUrl
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.invoiceUrl;
                }
                return null;
            }
        }
    }
}
