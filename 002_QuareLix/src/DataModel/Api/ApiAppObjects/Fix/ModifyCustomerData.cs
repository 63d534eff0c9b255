/*
 * Builds a customer-data change request that sets an e-mail address as an EDF_EMAIL item on an
 * account, then exposes the case number from the reply. Unlike the other request classes here, it
 * leaves the API configuration's cache setting at its default. SetOutData keeps the typed reply
 * for mCaseNumber.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class ModifyCustomerData : ApiBaseObject
    {
        #region RawData
        modifyCustomerDataAPIOut mOutRawObject;
        #endregion
        public ModifyCustomerData(string lAccountId, bool? lCreate, string lEmailAddress) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_MODIFY_CUSTOMER_DATA;

            ApiDataConfiguration = new ApiConfiguration();
            modifyCustomerDataAPIIn lApiIn = new modifyCustomerDataAPIIn();
            lApiIn.@object = _rawObject as @object;
            lApiIn.accountId = lAccountId;
            lApiIn.dataItem = new dataItem();
            if (lCreate.HasValue && lCreate == true)
            {
                lApiIn.dataItem.actionType = "MODIFY";
            } else
            {
                lApiIn.dataItem.actionType = "CREATE";
            }
            lApiIn.dataItem.itemType = "EDF_EMAIL";
            lApiIn.dataItem.itemValue = lEmailAddress;

            _apiDataIn = lApiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            modifyCustomerDataAPIOut lApiOut = lOutData as modifyCustomerDataAPIOut;
            mOutRawObject = lApiOut;
            _apiDataOut = lApiOut;

            if (!lCached)
            {
                // The reply is read without a null check, so a live call must pass in a
                // modifyCustomerDataAPIOut.
                ApiDataError = new ApiError(lApiOut.result, ApiDataError);   
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public string mCaseNumber
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.caseNumber;
                }
                // An absent reply gives an empty string, not null.
                return "";
            }

        }

        public string PortalAddress
        {
            get
            {
                // The address comes from the Str resource and doesn't depend on the reply.
                return Str.EInvoiceFixPortal.Value();
            }
        }
    }
}
