/*
 * Requests the customer type from the verification URL, sending only the API app version, and
 * turns the reply into a UserType. SetOutData has to store the response before TechId and
 * mUserType give anything but null or UNKNOWN. A fresh response rebuilds ApiDataError from its
 * result together with the previous error. A cached one only marks the existing error as cached.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class GetCustomerType : ApiBaseObject
    {
        private GetCustomerTypeAPIOut mOutRawObject;
        public GetCustomerType()
        {
            _apiDataType = ApiDataTypes.O_GET_CUSTOMER_TYPE;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.UrlString = GlobalSettings.ApiUrlVeryfication;

            _apiDataIn = new GetCustomerTypeAPIIn() {
                @object = new ApiRawObjects.Ocp.Object() {
                    appVersion = GlobalSettings.AppVersionForApi
                }
            };
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lTempOutData = lOutData as GetCustomerTypeAPIOut;
            mOutRawObject = lTempOutData;
			_apiDataOut = lTempOutData;
            if (!lCached)
            {
                ApiDataError = new ApiError(lTempOutData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }
		
		public string TechId {
			get {
				return mOutRawObject?.techId;
			}
		}

        /// <summary>
        /// Matches customerType exactly and case-sensitively. "cust_tp" gives FIX, "cust_teldero"
        /// gives MOBILE and "prospect" gives PROSPECT. Any other value, a null value or no stored
        /// response gives UNKNOWN.
        /// </summary>
        public UserType mUserType {
            get
            {
                if (mOutRawObject != null)
                {
                    if ("cust_tp".Equals(mOutRawObject.customerType))
                    {
                        return UserType.FIX;
                    }
                    if ("cust_teldero".Equals(mOutRawObject.customerType))
                    {
                            return UserType .MOBILE;
                    }
                    if ("prospect".Equals(mOutRawObject.customerType))
                    {
                        return UserType.PROSPECT;
                    }
                }
                return UserType.UNKNOWN;
            }
        }
    }
}
