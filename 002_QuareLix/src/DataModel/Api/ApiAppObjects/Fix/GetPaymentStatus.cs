/*
 * Checks the status of one payment and exposes it as a PaymentStatusType plus a description text.
 * The constructor builds a getPaymentStatusAPIIn from the payment id, and SetOutData stores the
 * reply that the Status and StatusDescription getters read later. Before a usable reply is stored,
 * Status gives UNKNOWN and StatusDescription gives the text from Str.PAGE_CARDCOMMON_AUTH_FAILURE.
 */
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
using System;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetPaymentStatus : GetPaymentStatusBase
    {
        private getPaymentStatusAPIOut _outRawObject;

        public override PaymentStatusType Status
        {
            get
            {
                // The exact matches are tested first, then any status that contains PENDING, so a
                // value such as X_PENDING gives PENDING. All tests are case-sensitive, and every
                // other value, null included, gives UNKNOWN.
                if (_outRawObject != null && _outRawObject.status != null)
                {
                    if (_outRawObject.status == "COMPLETED")
                    {
                        return PaymentStatusType.COMPLETED;
                    }
                    else if (_outRawObject.status == "CANCELED")
                    {
                        return PaymentStatusType.CANCELED;
                    }
                    else if (_outRawObject.status.Contains("PENDING"))
                    {
                        return PaymentStatusType.PENDING;
                    }
                }
                return PaymentStatusType.UNKNOWN;
            }
        }

        public override String StatusDescription
        {
            get
            {
                // Both a null description and an empty one fall back to the
                // Str.PAGE_CARDCOMMON_AUTH_FAILURE text.
                if (_outRawObject != null && !String.IsNullOrEmpty(_outRawObject.statusDescription))
                {
                    return _outRawObject.statusDescription;
                }
                else
                {
                    return Str.PAGE_CARDCOMMON_AUTH_FAILURE.Value();
                }
            }
        }

        public GetPaymentStatus(string paymentId) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_PAYMENT_STATUS;
            // CacheEnabled is set to false here, unlike the other requests in this document, which
            // keep the default ApiConfiguration.
            ApiDataConfiguration = new ApiConfiguration() { CacheEnabled = false };

            getPaymentStatusAPIIn apiIn;
            apiIn = new getPaymentStatusAPIIn
            {
                @object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object,
                paymentId = paymentId
            };
            _apiDataIn = apiIn;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            getPaymentStatusAPIOut outRawData = outData as getPaymentStatusAPIOut;
            _outRawObject = outRawData;
            _apiDataOut = outRawData;

            if (!cached)
            {
                // A null or wrongly typed reply leaves ApiDataError unchanged. It still sets
                // _outRawObject to null, so Status falls back to UNKNOWN.
                if (outRawData != null)
                {
                    ApiDataError = new ApiError(outRawData.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
