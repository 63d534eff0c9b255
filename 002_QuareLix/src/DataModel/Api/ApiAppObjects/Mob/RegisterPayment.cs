/*
 * Builds a payment registration request for an msisdn that carries only the base raw object and
 * uses the default configuration. SetOutData stores the raw response and builds ApiDataError from
 * its result for a live response, or flags the existing error as cached otherwise.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class RegisterPayment : ApiBaseObject
    {
        private registerPaymentAPIOut mOutRawObject;

        /// <summary>
        /// The msisdn goes only to the base constructor; the request body holds nothing but the raw
        /// object.
        /// </summary>
        public RegisterPayment(string lMsisdn)
            : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_REGISTER_PAYMENT;
            ApiDataConfiguration = new ApiConfiguration();
            registerPaymentAPIIn lRequest = new registerPaymentAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                
            };

            _apiDataIn = lRequest;
        }


        public override void SetOutData(object lOutData, bool lCached = false)
        {
            registerPaymentAPIOut lResponse = lOutData as registerPaymentAPIOut;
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
    }
}
