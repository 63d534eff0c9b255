/*
 * Requests a non-cached telediagnosis for one product instance on an account, optionally with a
 * list of symptoms, and exposes the diagnosis from the reply. SetOutData keeps the typed reply,
 * and Result reads telediagnosisResult from it.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class Telediagnosis : ApiBaseObject
    {
        #region RawData
        telediagnosisAPIOut mOutRawObject;
        #endregion
        public Telediagnosis(string aAccountId, string aProductId, string[] aSympotoms = null) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_TELEDIAGNOSIS;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;
            telediagnosisAPIIn lApiIn = new telediagnosisAPIIn()
            {
                @object = _rawObject as @object,
                accountId = aAccountId,
                instanceId = aProductId,
            };

            // A null array leaves symptoms unset, while an empty array is still assigned.
            if (aSympotoms != null)
            {
                lApiIn.symptoms = aSympotoms;
            }

            _apiDataIn = lApiIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            telediagnosisAPIOut lApiOut = lOutData as telediagnosisAPIOut;
            mOutRawObject = lApiOut;
            _apiDataOut = lApiOut;

            if (!lCached)
            {
                // The reply is read without a null check, so a live call needs a
                // telediagnosisAPIOut here.
                ApiDataError = new ApiError(lApiOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public telediagnosisResult Result
        {
            get
            {
                if (mOutRawObject != null)
                {
                    if (mOutRawObject.telediagnosisResult != null)
                    {
                        return mOutRawObject.telediagnosisResult;
                    }
                }
                // Null covers both a missing reply and a reply without a result.
                return null;
            }
        }
    }
}
