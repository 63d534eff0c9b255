/*
 * Builds a price query for one product or package of the given request type, and exposes the
 * returned price list. Caching is disabled, so each call asks the server.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetPrices : ApiBaseObject
    {
        private getPricesAPIOut mOutRawObject;

        /// <summary>
        /// Fills productRequest from the arguments. The status filter is optional and is sent as
        /// null when omitted.
        /// </summary>
        public GetPrices(string lMsisdn, string productId, string packageId, productRequestType productType, string status = null)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_PRICES;
            ApiDataConfiguration = new ApiConfiguration { CacheEnabled = false };

            var ro = new getPricesAPIIn()
            {
                @object = _rawObject as @object,
                product = new productRequest() { type = productType, id = productId, packageId = packageId, status = status }
            };
            _apiDataIn = ro;
        }

        /// <summary>
        /// Returns a new list on each read, so changes to it do not touch the stored reply. It
        /// returns null, not an empty list, when there is no reply or no prices.
        /// </summary>
        public List<prices> Prices
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.prices != null)
                {
                    return mOutRawObject.prices.ToList();
                }

                return null;
            }
        }

        /// <summary>
        /// Fresh replies rebuild ApiDataError from the result. Cached replies only set its
        /// CachedData flag.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var apiData = lOutData as getPricesAPIOut;
            mOutRawObject = apiData;
            _apiDataOut = apiData;

            if (!lCached)
            {
                if (apiData != null)
                {
                    ApiDataError = new ApiError(apiData.result, ApiDataError);
                }
                return;
            }
            ApiDataError.CachedData = true;
        }

    }
}
