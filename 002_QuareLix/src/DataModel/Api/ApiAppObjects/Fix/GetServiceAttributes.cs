/*
 * Fetches the attributes of one product on one account and looks up two of them by fixed ids. The
 * constructor uses an ACTIVE-status filter when the caller passes none, and SetOutData stores the
 * reply. The two getters search that stored reply, so they can be called only after a reply with
 * attributes has arrived.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using System;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetServiceAttributes : ApiBaseObject
    {
        private getServiceAttributesAPIOut mOutRawObject;

        /// <summary>
        /// Attribute ids searched for in the reply. They are matched exactly with Equals.
        /// </summary>
        private string ORANGE_TV_GO_ID_NAME = "TP_VID_AG2_1";
        private string ORANGE_TV_GO_CODE_NAME = "TP_VID_AG3_1";

        public GetServiceAttributes(string lAccountId, string lProductId, filter lFilter = null) : base(QuareLix.Utils.GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_SERVICE_ATRRIBUTES;

            ApiDataConfiguration = new ApiConfiguration();

            getServiceAttributesAPIIn apiIn;
            apiIn = new getServiceAttributesAPIIn();

            apiIn.@object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object;
            apiIn.accountId = lAccountId;
            apiIn.productId = lProductId;

            // Without a caller filter, only ACTIVE items are requested. status and statusSpecified
            // are set together on that default filter.
            if (lFilter == null)
            {
                lFilter = new filter();
                lFilter.status = filterStatus.ACTIVE;
                lFilter.statusSpecified = true;
            }
            apiIn.filter = lFilter;
            _apiDataIn = apiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getServiceAttributesAPIOut outRawData = lOutData as getServiceAttributesAPIOut;

            mOutRawObject = outRawData;

            _apiDataOut = outRawData;
            if (!lCached)
            {
                ApiDataError = new ApiError(outRawData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Returns the value of the first attribute whose id equals the code constant, or null when
        /// there is none. mOutRawObject and its attribute list are read without null checks, so a
        /// stored reply with attributes is required.
        /// </summary>
        public string getOrangeTvGoCode()
        {
            attribute attribute = mOutRawObject.attributes.attribute.FirstOrDefault(code => code.id.Equals(ORANGE_TV_GO_CODE_NAME));

            if (attribute == null)
            {
                return null;
            }

            return attribute.value;
        }

        /// <summary>
        /// Performs the same lookup for the id constant, with the same need for a stored reply.
        /// </summary>
        public string getOrangeTvGoId()
        {
            attribute attribute = mOutRawObject.attributes.attribute.FirstOrDefault(code => code.id.Equals(ORANGE_TV_GO_ID_NAME));

            if (attribute == null)
            {
                return null;
            }

            return attribute.value;
        }
    }
}
