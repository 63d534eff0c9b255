/*
 * Builds the request that asks for a payment's status by payment id, and turns the reply into a
 * PaymentStatusType and a readable description. The constructor prepares the input object with
 * caching disabled. SetOutData stores the reply and updates the error state. Status and
 * StatusDescription only give meaningful results after SetOutData has run.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetPaymentStatus : GetPaymentStatusBase
    {
        private getPaymentsStatusAPIOut _outRawObject;

        /// <summary>
        /// Matching is case-sensitive. "COMPLETED" and "CANCELED" must match exactly. Any status
        /// containing "PENDING", such as a longer pending variant, maps to PENDING. No reply, a
        /// null status or anything else gives UNKNOWN.
        /// </summary>
        public override PaymentStatusType Status
        {
            get
            {
                if (_outRawObject != null && _outRawObject.status != null)
                {
                    if (_outRawObject.status == "COMPLETED")
                    {
                        return PaymentStatusType.COMPLETED;
                    }
                    if (_outRawObject.status == "CANCELED")
                    {
                        return PaymentStatusType.CANCELED;
                    }
                    if (_outRawObject.status.Contains("PENDING"))
                    {
                        return PaymentStatusType.PENDING;
                    }
                }
                return PaymentStatusType.UNKNOWN;
            }
        }

        public override string StatusDescription
        {
            get
            {
                // Falls back to a localized wording string when there is no reply or its
                // description is null or empty.
                return (_outRawObject != null && !String.IsNullOrEmpty(_outRawObject.statusDescription)) ? _outRawObject.statusDescription : WordingExtension.Value(Str.PAGE_CARDCOMMON_AUTH_FAILURE);
            }
        }

        /// <summary>
        /// Wraps the base class's raw object together with the payment id. Caching is turned off so
        /// each status check goes to the server.
        /// </summary>
        public GetPaymentStatus(string msisdn, string paymentId) : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_PAYMENT_STATUS;
            ApiDataConfiguration = new ApiConfiguration { CacheEnabled = false };

            var ro = new getPaymentsStatusAPIIn()
            {
                @object = _rawObject as @object,
                paymentId = paymentId
            };
            _apiDataIn = ro;
        }

        /// <summary>
        /// Stores the reply and, for a fresh non-cached reply, rebuilds ApiDataError from the
        /// reply's result, passing in the previous error. A reply of the wrong type becomes null,
        /// and the error state is then left as it was.
        /// </summary>
        public override void SetOutData(object outData, bool cached = false)
        {
            var ro = outData as getPaymentsStatusAPIOut;
            _outRawObject = ro;
            _apiDataOut = ro;

            if (!cached)
            {
                if (ro != null)
                {
                    ApiDataError = new ApiError(ro.result, ApiDataError);
                }
                return;
            }
            // On cached data, the existing ApiDataError is only flagged as cached.
            ApiDataError.CachedData = true;
        }
    }
}
