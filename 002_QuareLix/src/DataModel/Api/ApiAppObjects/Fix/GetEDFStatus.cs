/*
 * Asks for the e-invoice status of one account and keeps the response handed to SetOutData. The
 * status type sets two flags: EDF or EDFblokada means e-invoicing is on, and EDFblokada alone also
 * means blocked. The stored address gives the e-mail text and also shows whether invoices go to
 * the portal. With no response stored, both flags and IsPortal are false and the address is empty.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class GetEDFStatus : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getEDFStatusAPIOut mOutRawObject;

        /// <summary>
        /// The e-invoice portal token.
        /// </summary>
        public const string EINVOICE_PORTAL_TOKEN = "$$$PORTAL$$$";

        public GetEDFStatus(string lAccountId)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_EDF_STATUS;
            ApiDataConfiguration = new ApiConfiguration();
            getEDFStatusAPIIn lApiDataIn = new getEDFStatusAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            lApiDataIn.accountId = lAccountId;
            _apiDataIn = lApiDataIn;
        }
        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getEDFStatusAPIOut lListOut = lOutData as getEDFStatusAPIOut;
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
        /// The type counts only when typeSpecified is set. Without it, a default type value does
        /// not count as on.
        /// </summary>
        public bool mEInvoiceStatus
        {
            get
            {
                if (mOutRawObject != null &&
                    mOutRawObject.typeSpecified &&
                    (mOutRawObject.type == getEDFStatusAPIOutType.EDF ||
                    mOutRawObject.type == getEDFStatusAPIOutType.EDFblokada))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for EDFblokada, so a blocked status always also makes mEInvoiceStatus true.
        /// </summary>
        public bool mEInvoiceBlockedStatus
        {
            get
            {
                if (mOutRawObject != null &&
                    mOutRawObject.typeSpecified &&
                    mOutRawObject.type == getEDFStatusAPIOutType.EDFblokada)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gives an empty string, not null, when there is no response or no address.
        /// </summary>
        public string mEmailAddress
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.address != null)
                {
                    return mOutRawObject.address;
                }
                return "";
            }
        }

        /// <summary>
        /// Compares the address with the localized Str.EInvoiceFixPortal text, exactly and with
        /// case counting.
        /// </summary>
        public bool IsPortal
        {
            get
            {
                return mOutRawObject != null &&
                    mOutRawObject.address != null &&
                    mOutRawObject.address.Equals(Str.EInvoiceFixPortal.Value());
            }
        }
    }
}
