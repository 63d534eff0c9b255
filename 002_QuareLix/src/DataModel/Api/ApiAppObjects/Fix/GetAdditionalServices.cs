/*
 * Builds the request for the additional services of an account's product and returns the services
 * from the response as a list. The constructor fills the account and product ids and a filter,
 * which defaults to active services only, and stores the request. SetOutData stores the raw
 * response and sets or flags ApiDataError; after that, AdditionalServices reads the response.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    class GetAdditionalServices : ApiBaseObject
    {
        private getAdditionalServicesAPIOut mOutRawObject;

		public GetAdditionalServices (string lAccountId, string lProductId, QuareLix.DataModel.Api.ApiRawObjects.Ptp.filter lFilter = null)
            :base(GlobalSettings.AppVersionForApi)
		{
            _apiDataType = ApiDataTypes.F_GET_ADDITIONAL_SERVICES;
            ApiDataConfiguration = new ApiConfiguration();

            getAdditionalServicesAPIIn lRequest = new getAdditionalServicesAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Ptp.@object,
            };

            lRequest.accountId = lAccountId;
            lRequest.productId = lProductId;

            // Without a caller filter, only ACTIVE services are requested. statusSpecified has to
            // be true, or the serializer leaves the status out of the request.
            if (lFilter == null)
            {
                lFilter = new QuareLix.DataModel.Api.ApiRawObjects.Ptp.filter
                {
                    status = filterStatus.ACTIVE,
                    statusSpecified = true
                };
            }
            lRequest.filter = lFilter;

            _apiDataIn = lRequest;
		}

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getAdditionalServicesAPIOut lResponse = lOutData as getAdditionalServicesAPIOut;
            mOutRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!lCached)
            {
                ApiDataError = new ApiError(lResponse.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Each get copies the response array into a new list, so changing the list does not affect
        /// the response. Returns null when there is no response or no services.
        /// </summary>
        public List<additionalService> AdditionalServices
	    {
            get
            {
                if (mOutRawObject != null && mOutRawObject.additionalService != null)
                {
                    return mOutRawObject.additionalService.ToList();
                }
                return null;
            }
        }
	}
}
