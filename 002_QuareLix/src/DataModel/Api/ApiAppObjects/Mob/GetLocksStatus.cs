/*
 * Queries whether the msisdn has a lock and whether the customer may lift it. The constructor
 * builds the request with the default configuration. SetOutData stores the response, and the two
 * properties read it, falling back to pessimistic defaults when it is missing.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetLocksStatus : ApiBaseObject
    {
        private getLocksStatusAPIOut mOutRawObject;

        public GetLocksStatus(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_LOCKS_STATUS;
            ApiDataConfiguration = new ApiConfiguration();
            var apiDataIn = new getLocksStatusAPIIn
            {
                @object = _rawObject as @object
            };
            _apiDataIn = apiDataIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            mOutRawObject = lOutData as getLocksStatusAPIOut;
            _apiDataOut = lOutData as getLocksStatusAPIOut;
            // Fresh data replaces the error with one built from the response's result. Cached data
            // only flags the existing error as cached.
            if (!lCached)
                ApiDataError = new ApiError(((getLocksStatusAPIOut) lOutData).result, ApiDataError);
            else
                ApiDataError.CachedData = true;
        }

        public bool IsActiveLock
        {
            get
            {
                // With no response a lock is assumed, so a missing reply reads as locked.
                return mOutRawObject == null || mOutRawObject.lockExists;
            }
        }

        public LockType LockType
        {
            get
            {
                if (mOutRawObject != null)
                {
                    return mOutRawObject.isUnlockableByCustomer ? LockType.CanUnlock : LockType.CanNotUnlock;
                }
                else
                {
                    return ApiAppObjects.Mob.LockType.CanNotUnlock;
                }
            }
        }
    }
}
