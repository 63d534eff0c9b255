/*
 * Requests the description of one product, chosen by id and request type, for an msisdn, with
 * caching turned off. Status and package id are optional filters. Description returns the text
 * from the stored response.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class GetDescription : ApiBaseObject
    {

        private getDescriptionAPIOut mOutRawObject;

        public GetDescription(string lMsisdn , string lProductId, productRequestType lProductType,
          string status = null, string packageId = null) : base(GlobalSettings.AppVersionForApi, lMsisdn )
        {
            _apiDataType = ApiDataTypes.M_GET_DESCRIPTION;

            ApiDataConfiguration = new ApiConfiguration
            {
                CacheEnabled = false
            };

            var apiDataIn = new getDescriptionAPIIn
            {
                @object = _rawObject as @object,
                product = new productRequest
                {
                    // ID
                    id = lProductId,
                    // TYPE
                    type = lProductType
                }
            };

            // An empty status or packageId is not sent, so the request field keeps its default.
            if (!string.IsNullOrEmpty(status))
            {
                apiDataIn.product.status = status;
            }

            if (!string.IsNullOrEmpty(packageId))
            {
                apiDataIn.product.packageId = packageId;
            }

            _apiDataIn = apiDataIn;
        }


        public override void SetOutData(object lOutData, bool lCached = false)
        {
            // A response of another type leaves the stored object null, and no error is built from
            // it.
            var apiDataOut = lOutData as getDescriptionAPIOut;

            mOutRawObject = apiDataOut;
            _apiDataOut = apiDataOut;

            if ( !lCached )
            {
                if ( apiDataOut != null )
                    ApiDataError = new ApiError( apiDataOut.result, ApiDataError );
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Returns an empty string, never null, when no response or no text arrived.
        /// </summary>
        public string Description
        {
            get
            {
                string descript = "";
                if (mOutRawObject != null && mOutRawObject.desc != null)
                {
                    descript = mOutRawObject.desc;
                }
                return descript;
            }
        }
    }
}
