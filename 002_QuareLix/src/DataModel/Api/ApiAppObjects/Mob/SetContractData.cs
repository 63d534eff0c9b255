/*
 * Builds an uncached contract data update for an msisdn in one of two shapes: an invoice medium
 * inside account, or a customer's segment, id and legal form inside customer. Each constructor
 * fills only its own part and leaves the other one null. CreateEInvoiceData prepares the invoice
 * medium for the first shape. SetOutData stores the raw response and builds ApiDataError from its
 * result for a live, non-null response.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class SetContractData : ApiBaseObject
    {
        private setContractDataAPIOut _outRawObject;

        /// <summary>
        /// A portal invoice gets type "4" and no email. Otherwise the type is "5" and the given
        /// email is kept; for example, isPortal false with an email gives that email and type "5".
        /// </summary>
        public static invoicesMedium CreateEInvoiceData(bool isPortal, string email)
        {
            return new invoicesMedium { email = isPortal ? null : email, invoiceType = isPortal ? "4" : "5" };
        }
       
        public SetContractData(string msisdn, invoicesMedium invoicesMedium)
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_SET_CONTRACT_DATA;
            ApiDataConfiguration = new ApiConfiguration {CacheEnabled = false};

            setContractDataAPIIn lRequest = new setContractDataAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                account = new account()
            };
            lRequest.account.invoice = invoicesMedium;

            _apiDataIn = lRequest;
        }

        /// <summary>
        /// Fills only customer, with legalFormId set after the initializer; account stays null in
        /// this shape.
        /// </summary>
        public SetContractData(string msisdn, string legalFormId, customerSegment customerSegment, string customerId)
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_SET_CONTRACT_DATA;
            ApiDataConfiguration = new ApiConfiguration { CacheEnabled = false };

            setContractDataAPIIn lRequest = new setContractDataAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                customer = new customer() { segment = customerSegment,customerId = customerId }
            };
            lRequest.customer.legalFormId = legalFormId;

            _apiDataIn = lRequest;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            var response = outData as setContractDataAPIOut;
            _outRawObject = response;
            _apiDataOut = response;

            if (!cached
                // Sign that the response is not coming form XamarinCache - if is, do not overwrite Cache Config
                && null != response)
            {
                ApiDataError = new ApiError(response.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
