/*
 * Wraps the contract-data request for one msisdn. The constructor sets the request type, a default
 * configuration and an input object that carries the base class's raw object. SetOutData stores
 * the response and then either builds an ApiError from its result or flags the existing error as
 * cached. The read-only properties and GetMobileContractType read the stored response through
 * null-propagation. Until SetOutData has stored a response they return null, false, Other or
 * Unknown.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using static QuareLix.DataModel.Api.ApiRawObjects.Teldero.customerSegment;
using static QuareLix.Utils.GlobalSettings;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetContractData : ApiBaseObject
    {
        private getContractDataAPIOut _outRawObject;
        private static readonly string BLOCKADE_TYPE_DEBT_COLLECTION = "windykacja";

        public GetContractData(string msisdn) : base(AppVersionForApi, msisdn )
        {
            _apiDataType = ApiDataTypes.M_GET_CONTRACT_DATA;

            ApiDataConfiguration = new ApiConfiguration();

            var apiDataIn = new getContractDataAPIIn
            {
                @object = _rawObject as @object
            };

            _apiDataIn = apiDataIn;
        }

        public override void SetOutData( object outData, bool cached=false )
        {
            var apiDataOut = outData as getContractDataAPIOut;

            _outRawObject = apiDataOut;
            _apiDataOut = apiDataOut;

            if ( !cached )
                ApiDataError = new ApiError( apiDataOut.result, ApiDataError );
            else
                ApiDataError.CachedData = true;
        }

        /// <summary>
        /// Each accessor yields null when there is no response or when any step of its path is
        /// missing.
        /// </summary>
        public account            Account             => _outRawObject?.account;
        public contract           Contract            => _outRawObject?.contract;
        public customer           Customer            => _outRawObject?.customer;
        public invoicesMedium     Invoice             => _outRawObject?.account?.invoice;
        public string             GetLoyaltyEndDate   => _outRawObject?.contract?.loyalties?.loyaltyEndDate;
        public string             TmCode              => Contract?.tariffModel?.tmCode;
        public string             TraiffPlanName      => Contract?.tariffModel?.tariffName;

        /// <summary>
        /// segment is compared with the imported biz value, and the "== true" turns a missing
        /// customer into false.
        /// </summary>
        public bool IsBiz  => _outRawObject?.customer?.segment.Equals( biz ) == true;
        /// <summary>
        /// Only the exact, case-sensitive text "windykacja" counts, so any other or absent blockade
        /// type gives false.
        /// </summary>
        public bool IsLockDebtCollection => _outRawObject?.contract?.status?.blockade?.blockadeType is string blockadeType && !string.IsNullOrEmpty(blockadeType) && blockadeType == BLOCKADE_TYPE_DEBT_COLLECTION;

        /// <summary>
        /// With no invoice data the type is Other, and mapEInvoice is not reached.
        /// </summary>
        public MobileEInvoiceType EInvoiceType => Invoice is null ? MobileEInvoiceType.Other : mapEInvoice(Invoice.invoiceType);
        private MobileEInvoiceType mapEInvoice(string type)
        {
            // The codes are digits, so ToUpper leaves them unchanged. For example, "5" and "6"
            // give Email, "4" and "7" give Portal, and any other code gives Other.
            switch (type.ToUpper())
            {
                case "5":
                case "6":
                    return MobileEInvoiceType.Email;
                case "4":
                case "7":
                    return MobileEInvoiceType.Portal;
                default:
                    return MobileEInvoiceType.Other;
            }

        }

        public MobileContractType GetMobileContractType()
        {
            if (_outRawObject == null || _outRawObject.contract == null)
                return MobileContractType.Unknown;

            // Lowering the text makes the match case-insensitive, so "Postpaid" and "POSTPAID"
            // both give Postpaid, and any unlisted value gives Unknown.
            switch (_outRawObject.contract.contractType.ToLower())
            {
                case "postpaid":
                    return MobileContractType.Postpaid;
                case "prepaid":
                    return MobileContractType.Prepaid;
                case "mix":
                    return MobileContractType.Mix;
                default:
                    return MobileContractType.Unknown;
            }
        }

    }
}
