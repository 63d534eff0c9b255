/*
 * Builds an uncached order that changes a product for an msisdn: the product's type, id, package
 * id and status, plus optional parameters and agreements. The first constructor unpacks a
 * GetProductData.Product and forwards to the second, which does all the work. SetOutData stores
 * the raw response and builds ApiDataError from its result for a live, non-null response, or flags
 * the existing error when the response is cached.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    //---------------------------------------------------------------------------------------PRODUCT UPDATE

    public class ProductModificationOrder : ApiBaseObject
    {
        private productModificationOrderAPIOut _outRawObject;

        /// <summary>
        /// Reads mType, mId and mPackageId from product, so product must not be null.
        /// </summary>
        public ProductModificationOrder(string msisdn, GetProductData.Product product, string status, parameters[] parametersList = null, agreements[] agreementsList = null)
            : this(msisdn, product.mType, product.mId, product.mPackageId, status, parametersList, agreementsList)
        {
        }

        public ProductModificationOrder(string msisdn, productProductType ProductType, string productID, string productPackageID, string status, parameters[] parametersList = null, agreements[] agreementsList = null)
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_PRODUCT_MODIFICATION_ORDER;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;


            productModificationOrderAPIIn lRequest = new productModificationOrderAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Teldero.@object,
                product = new productRequest(),
                
            };

            // The product type is mapped by enum name: the name of the productProductType value is
            // parsed as a productRequestType, so the two enums have to share member names. If a
            // name has no match, Enum.Parse throws, and the request falls back to service and
            // writes a log line instead of failing.
            try
            {
                lRequest.product.type =
                (productRequestType)
                    Enum.Parse(typeof (productRequestType), ProductType.ToString());
            }
            catch
            {
                lRequest.product.type = productRequestType.service;
                Log.d(this, "Unable to set porduct type in request");
            }

            lRequest.product.id = productID;
            lRequest.product.packageId = productPackageID;
            lRequest.product.status = status;
            
            
            // A null list leaves @params or agreements unset instead of empty.
            if (parametersList != null)
            {
                lRequest.@params = parametersList;
            }

            if (agreementsList != null)
            {
                lRequest.agreements = agreementsList;
            }

            _apiDataIn = lRequest;

        }

        public override void SetOutData(object outData, bool cached = false)
        {
            productModificationOrderAPIOut lResponse = outData as productModificationOrderAPIOut;
            _outRawObject = lResponse;
            _apiDataOut = lResponse;
            if (
                !cached) // Sign that the response is not coming form XamarinCache - if is, do not overwrite Cache Config
            {
                // A live response that is not a productModificationOrderAPIOut leaves ApiDataError
                // unchanged.
                if (lResponse != null)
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
