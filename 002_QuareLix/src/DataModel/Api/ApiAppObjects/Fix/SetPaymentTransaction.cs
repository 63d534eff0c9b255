/*
 * Starts a payment for a list of invoices on an account and interprets the reply. The constructor
 * fills setPaymentTransactionAPIIn. It sets the optional method and one-click fields together with
 * their Specified flags, and adds the authorization code and blikAMKey only when they are
 * non-empty. SetOutData keeps the typed reply. From it, Status maps the status text to a
 * PaymentStatusType, BankList lists the banks offered, and PaymentLink and PaymentId pass reply
 * fields through.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class SetPaymentTransaction : SetPaymentTransactionBase
    {
        #region RawData
        setPaymentTransactionAPIOut _outRawObject;
        #endregion

        public override PaymentStatusType Status
        {
            get
            {
                if (_outRawObject != null)
                {
                    if (_outRawObject.status != null)
                    {
                        // The order of checks matters, because "NOTCONFIRMED_ALIAS_NONUNIQUE" also
                        // contains "NOTCONFIRMED" and must be tested first. With a non-empty bank
                        // list it gives CHOOSE_BANK; with an empty or missing list it falls
                        // through to NOT_CONFIRMED.
                        if (_outRawObject.status == "SUCCESS")
                        {
                            return PaymentStatusType.SUCCESS;
                        }
                        else if (_outRawObject.status == "NOTCONFIRMED_ALIAS_NONUNIQUE" && _outRawObject.blikAMList != null && _outRawObject.blikAMList.blikAM != null && _outRawObject.blikAMList.blikAM.Length > 0)
                        {
                            return PaymentStatusType.CHOOSE_BANK;
                        }
                        else if (_outRawObject.status.Contains("NOTCONFIRMED"))
                        {
                            return PaymentStatusType.NOT_CONFIRMED;
                        }
                    }
                }
                // Reached for a missing reply, a null status, or any status text without these
                // markers.
                return PaymentStatusType.UNKNOWN;
            }
        }

        public override List<BankItem> BankList
        {
            get
            {
                // Returns an empty list, never null, when there is no reply, no status or no
                // banks.
                List<BankItem> lBankList = new List<BankItem>();
                if (_outRawObject != null)
                {
                    if (_outRawObject.status != null)
                    {
                        if (_outRawObject.blikAMList != null && _outRawObject.blikAMList.blikAM != null && _outRawObject.blikAMList.blikAM.Length > 0)
                        {
                            foreach (blikAM lBlikAM in _outRawObject.blikAMList.blikAM)
                            {
                                lBankList.Add(new BankItem()
                                {
                                    BlikAMKey = lBlikAM.blikAMKey,
                                    BlikAMLabel = lBlikAM.blikAMLabel
                                });
                            }
                        }
                    }
                }
                return lBankList;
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

        public override string PaymentId
        {
            get
            {
                // A blank or whitespace-only id counts as absent and gives null.
                if (_outRawObject != null && !string.IsNullOrWhiteSpace(_outRawObject.paymentId))
                {
                    return _outRawObject.paymentId;
                }
                return null;
            }
        }

        public SetPaymentTransaction(string accountId, List<string> invoiceIdToPaidList, PaymentMethodType? paymentType = null, string authorizationCode = null, OneClickType? oneClick = null, string blikAMKey = null)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_SET_PAYMENT_TRANSACTION;

            ApiDataConfiguration = new ApiConfiguration()
            {
                CacheEnabled = false
            };

            // invoiceIdToPaidList must not be null, since ToArray is called on it.
            var data = new setPaymentTransactionAPIIn()
            {
                @object = _rawObject as @object,
                accountId = accountId,
                invoices = new invoicesForPayments()
                {
                    invoiceNumber = invoiceIdToPaidList.ToArray()
                },
            };
            // The Specified flags tell the XML serializer whether to emit type and oneClick; left
            // false, those fields are left out of the request.
            if (paymentType != null)
            {
                // Only CARD maps to K; every other method is sent as B.
                data.type = paymentType == PaymentMethodType.CARD ? PaymentType.K : PaymentType.B;
                data.typeSpecified = true;
            }
            else
            {
                data.typeSpecified = false;
            }
            if (oneClick != null)
            {
                // Only N maps to N; any other OneClickType is sent as T.
                data.oneClick = oneClick == OneClickType.N ? oneClickType.N : oneClickType.T;
                data.oneClickSpecified = true;
            }
            else
            {
                data.oneClickSpecified = false;
            }
            // An empty string counts as absent, so the field stays unset.
            if (!string.IsNullOrEmpty(authorizationCode))
            {
                data.authorizationCode = authorizationCode;
            }
            if (!string.IsNullOrEmpty(blikAMKey))
            {
                data.blikAMKey = blikAMKey;
            }            
            _apiDataIn = data;
        }
        public override void SetOutData(object outData, bool cached = false)
        {
            var apiOut = outData as setPaymentTransactionAPIOut;
            _outRawObject = apiOut;
            _apiDataOut = apiOut;

            if (!cached)
            {
                // On a live call, a null reply keeps the previous error state.
                if (apiOut != null)
                {
                    ApiDataError = new ApiError(apiOut.result, ApiDataError);
                    return;                    
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
