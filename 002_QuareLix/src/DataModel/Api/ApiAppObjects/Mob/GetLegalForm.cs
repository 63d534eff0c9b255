/*
 * Requests the legal forms for one msisdn and exposes them as a list. The constructor puts the
 * base class's raw object into the request and turns caching off, and SetOutData later stores the
 * response that LegalForms reads.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetLegalForm : ApiBaseObject
    {
        private getLegalFormAPIOut _outRawObject;

        public GetLegalForm(string msisdn) : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_LEGAL_FORM;
            ApiDataConfiguration = new ApiConfiguration { CacheEnabled = false };
            getLegalFormAPIIn apiDataIn;
            apiDataIn = new getLegalFormAPIIn();
            apiDataIn.@object = _rawObject as @object;
            _apiDataIn = apiDataIn;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            _outRawObject = outData as getLegalFormAPIOut;

            _apiDataOut = outData as getLegalFormAPIOut;
            // The error is rebuilt from the response's result only when a response arrived. A null
            // response keeps the previous ApiDataError.
            if (outData != null)
                ApiDataError = new ApiError(((getLegalFormAPIOut) outData).result, ApiDataError);
        }

        /// <summary>
        /// Builds a new list on each read. It is null when there is no response or no legal forms.
        /// </summary>
        public List<legalForms> LegalForms => _outRawObject?.legalForms?.ToList();
    }
}
