/*
 * Builds the quick-pay status request, which can also ask to deactivate the stored card, and reads
 * the reply through the properties the base class declares. Without deactivateCard no action is
 * sent. After SetOutData stores the response, the properties report the commission value, whether
 * BLIK or card one-click keys exist, whether deactivation succeeded, and the masked card data.
 * With no response stored they fall back to -1, false or null.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
using System.Globalization;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class ManageQuickPayStatus : ManageQuickPayStatusBase
    {
        manageQuickPayStatusAPIOut _outRawObject;
        public override decimal RakeOff
        {
            get
            {
                // -1 means no value, either because there is no response, the field is empty, or
                // it is not a number; a failed TryParse leaves -1 in place.
                decimal returnValue = -1.0m;
                if (_outRawObject != null && !string.IsNullOrEmpty(_outRawObject.commitionValuesBm))
                {
                    // TryParse uses the invariant culture, so commitionValuesBm is read with a dot
                    // as the decimal separator whatever the device locale.
                    decimal parsedValue;
                    if (decimal.TryParse(_outRawObject.commitionValuesBm, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedValue))
                    {
                        returnValue = parsedValue;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// True only when the response flag equals T; with no stored response it is false.
        /// </summary>
        public override bool IsOneClickBlik => _outRawObject != null && _outRawObject.blikUIDKeyExists == oneClickType.T;

        public override bool IsOneClickCard => _outRawObject != null && _outRawObject.clientHashExists == oneClickType.T;

        public override bool IsDeactivateCardSuccess
        {
            get
            {
                // Success needs the status to be exactly DEACT_OK, compared case-sensitively.
                if (_outRawObject != null && !string.IsNullOrEmpty(_outRawObject.status) && _outRawObject.status == "DEACT_OK")
                {
                    return true;
                }
                return false;
            }
        }

        public override CardItem CardInfo
        {
            get
            {
                // A new CardItem holding only the mask and issuer is built on every read; null
                // when there is no card data.
                if (_outRawObject?.cardData != null)
                {
                    return new CardItem {CardNumber = _outRawObject.cardData.mask, Issuer = _outRawObject.cardData.issuer};
                }

                return null;
            }
        }

        public ManageQuickPayStatus(string msisdn, bool deactivateCard = false) 
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_MANAGE_QUICK_PAY_STATUS;
            ApiDataConfiguration = new ApiConfiguration { CacheEnabled = false };

            var tIn = new manageQuickPayStatusAPIIn {@object = _rawObject as @object};
            // action stays unset unless deactivation is asked for.
            if (deactivateCard)
            {
                tIn.action = "DEACTIVATE_CARD";
            }
            _apiDataIn = tIn;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            var tOut = outData as manageQuickPayStatusAPIOut;
            _outRawObject = tOut;
            _apiDataOut = tOut;
            if (!cached)
            {
                // A fresh null response leaves ApiDataError unchanged; cached data only marks it
                // as cached.
                if (tOut != null)
                {
                    ApiDataError = new ApiError(tOut.result, ApiDataError);
                }
            }
            else
                ApiDataError.CachedData = true;
        }
    }
}
