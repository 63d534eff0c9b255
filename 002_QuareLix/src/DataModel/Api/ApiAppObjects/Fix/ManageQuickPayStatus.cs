/*
 * Queries quick-pay status from the API without caching. When built with deactivateCard, it asks
 * to deactivate a stored card instead. SetOutData keeps the typed reply in _outRawObject, and
 * every property reads from it, falling back to -1, false or null when the reply or its field is
 * missing. RakeOff parses the commission text, the two one-click flags test for the oneClickType T
 * marker, IsDeactivateCardSuccess checks the status text, and CardInfo copies the masked number
 * and issuer.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
using System.Globalization;
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class ManageQuickPayStatus : ManageQuickPayStatusBase
    {
        #region RawData
        manageQuickPayStatusAPIOut _outRawObject;
        #endregion

        public override decimal RakeOff
        {
            get
            {
                // -1 means no commission was given, or it failed to parse; a failed TryParse leaves
                // -1 in place.
                decimal lTariffValue = -1.0m;
                if (_outRawObject != null && !string.IsNullOrEmpty(_outRawObject.commissionValueBm))
                {
                    // The parse uses the invariant culture, so commissionValueBm is read with a dot
                    // as the decimal separator whatever the device locale.
                    decimal parsedValue;
                    if (decimal.TryParse(_outRawObject.commissionValueBm, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedValue))
                    {
                        lTariffValue = parsedValue;
                    }
                }
                return lTariffValue;
            }
        }

        public override bool IsOneClickBlik
        {
            get
            {
                // Only the T marker counts as true; any other value, including N, reads as false.
                if (_outRawObject != null && _outRawObject.blikUIDKeyExists == oneClickType.T)
                {
                    return true;
                }
                else
                {
                    return false;
                }                
            }
        }

        public override bool IsOneClickCard
        {
            get
            {
                if (_outRawObject != null && _outRawObject.clientHashExists == oneClickType.T)
                    return true;
                else
                    return false;
            }
        }

        public override bool IsDeactivateCardSuccess
        {
            get
            {
                if (_outRawObject != null && !string.IsNullOrEmpty(_outRawObject.status))
                {
                    // The comparison is exact and case-sensitive, so any other status text reports
                    // false.
                    if (_outRawObject.status == "DEACT_OK")
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override CardItem CardInfo
        {
            get
            {
                // A reply without cardData yields null rather than an empty CardItem.
                if (_outRawObject != null && _outRawObject.cardData != null)
                {
                    return new CardItem()
                    {
                        CardNumber = _outRawObject.cardData.mask,
                        Issuer = _outRawObject.cardData.issuer,
                    };
                }
                return null;
            }
        }
        public ManageQuickPayStatus(bool deactivateCard = false)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_MANAGE_QUICK_PAY_STATUS;

            ApiDataConfiguration = new ApiConfiguration()
            {
                CacheEnabled = false
            };
            
            var data = new manageQuickPayStatusAPIIn()
            {
                @object = _rawObject as @object
            };
            // Without the flag, the action field stays unset and the request carries only the raw
            // object.
            if (deactivateCard)
            {
                data.action = "DEACTIVATE_CARD";
            }

            _apiDataIn = data;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            var apiOut = outData as manageQuickPayStatusAPIOut;
            _outRawObject = apiOut;
            _apiDataOut = apiOut;

            // On a live call, a null reply leaves the error state untouched. A cached reply only
            // marks the existing error state as cached.
            if (!cached)
            {
                if (apiOut != null)
                {
                    ApiDataError = new ApiError(apiOut.result, ApiDataError);                     
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
    }
}
