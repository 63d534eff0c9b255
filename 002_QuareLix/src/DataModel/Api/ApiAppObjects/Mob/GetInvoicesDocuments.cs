/*
 * Requests a document for one invoice by document id and type, with caching off and the document
 * id set as UniqueKeyPerReq. SetOutData stores the response. LinkToPdfInvoice builds a link from
 * the configured base address and the returned request text. InvoiceDocumentStatus reports the
 * document state from the response.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class GetInvoicesDocuments : ApiBaseObject
    {

        private getInvoicesDocumentsAPIOut mOutRawObject;
        public GetInvoicesDocuments( string lMsisdn, string aDocumentId, string aDocumentType ) : base( GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_INVOICES_DOCUMENTS;

            ApiDataConfiguration = new ApiConfiguration
            {
                CacheEnabled = false,
                UniqueKeyPerReq = aDocumentId,
            };

            var apiDataIn = new getInvoicesDocumentsAPIIn
            {
                @object = _rawObject as @object,
                documentID = aDocumentId,
                documentType = aDocumentType
            };

            _apiDataIn = apiDataIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var apiDataOut = lOutData as getInvoicesDocumentsAPIOut;

            mOutRawObject = apiDataOut;
            _apiDataOut = apiDataOut;

            if ( !lCached )
                ApiDataError = new ApiError( apiDataOut.result, ApiDataError );
            else
                ApiDataError.CachedData = true;
        }

        public string LinkToPdfInvoice
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.invoiceDocumentRequest != null && !string.IsNullOrEmpty(mOutRawObject.invoiceDocumentRequest.invoiceDocumentRequest))
                {
                    // The service text is appended to the configured base URL after "&amp" is
                    // turned back into "&". Null is returned when no link text arrives.
                    return WordingExtension.Value(Str.InvoiceMobDocumentMapiURL) + mOutRawObject.invoiceDocumentRequest.invoiceDocumentRequest.Replace("&amp", "&");
                }
                return null;
            }
        }

        /// <summary>
        /// Falls back to the error value when there is no response or no document request, so
        /// callers always get a state.
        /// </summary>
        public invoicesDocumentsRequestInvoiceDocument InvoiceDocumentStatus 
        {
            get
            {
                return mOutRawObject != null && mOutRawObject.invoiceDocumentRequest != null ? mOutRawObject.invoiceDocumentRequest.invoiceDocument : invoicesDocumentsRequestInvoiceDocument.error;
            }
        }

    }
}
