/*
 * Starts a payment of one or more items for an msisdn and interprets the reply. The constructor
 * maps the app's payment method and one-click choice onto the request enums, and adds the
 * authorization code and BLIK key only when they are non-empty. After SetOutData stores the raw
 * response, PaymentId, PaymentLink, Status and BankList read it; before that they return null,
 * null, UNKNOWN and an empty list. When the reply reports a non-unique alias together with a BLIK
 * list, Status yields CHOOSE_BANK and BankList lists the keys and labels of those banks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class SetPaymentTransaction : SetPaymentTransactionBase
    {
        private setPaymentTransactionAPIOut _outRawObject;
        
        /// <summary>
        /// An id that is empty or whitespace counts as missing and yields null.
        /// </summary>
        public override string PaymentId
        {
            get
            {
                if (_outRawObject != null && !string.IsNullOrWhiteSpace(_outRawObject.paymentId))
                {
                    return _outRawObject.paymentId;
                }

                return null;            
            }
        }
        public override string PaymentLink
        {
            get
            {
                if (_outRawObject != null && _outRawObject.redirectUrl != null)
                {
                    return _outRawObject.redirectUrl;
                }
                return null;
            }
        }
        /// <summary>
        /// The checks run in order, so the exact test for a non-unique alias wins over the general
        /// NOTCONFIRMED test. NOTCONFIRMED_ALIAS_NONUNIQUE with at least one BLIK entry gives
        /// CHOOSE_BANK; the same status with an empty or missing list falls through to
        /// NOT_CONFIRMED. Any other status that is not SUCCESS and lacks NOTCONFIRMED gives
        /// UNKNOWN. Both comparisons are ordinal and case-sensitive.
        /// </summary>
        public override PaymentStatusType Status
        {
            get
            {
                if ( _outRawObject != null &&  _outRawObject.status != null)
                {
                    if (_outRawObject.status == "SUCCESS")
                    {
                        return PaymentStatusType.SUCCESS;
                    }
                    if (_outRawObject.status == "NOTCONFIRMED_ALIAS_NONUNIQUE" && _outRawObject.blikAMList != null
                        && _outRawObject.blikAMList.blikAM != null && _outRawObject.blikAMList.blikAM.Length > 0)
                    {
                        return PaymentStatusType.CHOOSE_BANK;
                    }
                    
                    if (_outRawObject.status.Contains("NOTCONFIRMED"))
                    {
                        return PaymentStatusType.NOT_CONFIRMED;
                    }
                }


                return PaymentStatusType.UNKNOWN;
            }
        }

        /// <summary>
        /// Always returns a list and never null. The list is empty unless the response has a status
        /// and at least one BLIK entry; then it holds one BankItem per entry, in response order.
        /// </summary>
        public override List<BankItem> BankList
        {
            get
            {
                List<BankItem> lOut = new List<BankItem>();

                if (_outRawObject != null && _outRawObject.status != null && _outRawObject.blikAMList != null
                && _outRawObject.blikAMList.blikAM != null && _outRawObject.blikAMList.blikAM.Length > 0)
                {
                    foreach (var item in _outRawObject.blikAMList.blikAM)
                    {
                        lOut.Add(new BankItem() { BlikAMKey = item.blikAMKey, BlikAMLabel = item.blikAMLabel });
                    }

                }
                

                return lOut;
            }
        }

        /// <summary>
        /// invoiceIdToPaidList is copied into productId, so the request names the items by the ids
        /// passed in; a null list throws here.
        /// </summary>
        public SetPaymentTransaction(string msisdn, List<string> invoiceIdToPaidList, PaymentMethodType? paymentType = null, string authorizationCode = null, OneClickType? oneClick = null, string blikAMKey = null)
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_SET_PAYMENT_TRANSACTION;
            ApiDataConfiguration = new ApiConfiguration {CacheEnabled = false};

            setPaymentTransactionAPIIn lRequest = new setPaymentTransactionAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                productId = invoiceIdToPaidList.ToArray(),
                
            };

            // The Specified flags tell the serializer whether to emit the optional field; with the
            // flag false, type is left out. Every method other than BLIK is sent as CC.
            if (paymentType != null)
            {
                lRequest.type = (paymentType == PaymentMethodType.BLIK)? PaymentType.CPA : PaymentType.CC;
                lRequest.typeSpecified = true;
            }
            else
            {
                lRequest.typeSpecified = false;
            }

            if (oneClick != null)
            {
                // Every one-click value other than T is sent as CHARGE.
                lRequest.oneClick = (oneClick == OneClickType.T)? oneClickType.INIT : oneClickType.CHARGE;
                lRequest.oneClickSpecified = true;
            }
            else
            {
                lRequest.oneClickSpecified = false;
            }

            // An empty or null authorization code or BLIK key leaves that field unset.
            if (!string.IsNullOrEmpty(authorizationCode))
            {
                lRequest.authorizationCode = authorizationCode;
            }
            if (!string.IsNullOrEmpty(blikAMKey))
            {
                lRequest.blikAMKey = blikAMKey;
            }

            _apiDataIn = lRequest;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            setPaymentTransactionAPIOut lResponse = outData as setPaymentTransactionAPIOut;
            _outRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!cached)
                // Sign that the response is not coming form XamarinCache - if is, do not overwrite Cache Config
            {
                // A live response of another type leaves ApiDataError unchanged.
                if (null != lResponse)
                {
                    ApiDataError = new ApiError(lResponse.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
