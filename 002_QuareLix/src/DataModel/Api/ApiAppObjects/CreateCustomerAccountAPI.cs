/*
 * Builds a create-customer-account request for either a mobile or a fixed-line user, and reads the
 * account form back from the response. The constructor picks the request type from UserType and
 * then fills the matching raw input object through GetApiInputFields. That helper branches on the
 * _apiDataType already set rather than on the user type, so the order matters: with the type unset
 * it throws NotSupportedException. SetOutData keeps the matching raw response in a typed field,
 * and mFields turns that stored response into RegistrationFields, so mFields only has data once
 * SetOutData has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class CreateCustomerAccountAPI : ApiBaseObject
    {
        /// <summary>
        /// Typed copies of the response, one per user kind; SetOutData sets and mFields reads only
        /// the one that matches _apiDataType.
        /// </summary>
        private ApiRawObjects.Teldero.createCustomerAccountAPIOut mMOutRawObject;
        private ApiRawObjects.Ptp.createCustomerAccountAPIOut mFOutRawObject;

        /// <summary>
        /// A UserType other than MOBILE or FIX skips both branches, so this constructor assigns
        /// neither a request type nor an input object.
        /// </summary>
        public CreateCustomerAccountAPI(UserType lUserType, string lUserKey, List<RegistrationFields> lInputsList)
        {
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.RequiresBasicAuth = true;
            ApiDataConfiguration.CacheEnabled = false;
            ApiDataConfiguration.CorrectErrorsCodes.Add(111);
            ApiDataConfiguration.CorrectErrorsCodes.Add(131);

            if (lUserType == UserType.MOBILE)
            {
                // _apiDataType must be assigned before GetApiInputFields is called, because that
                // helper picks its branch from this field.
                _apiDataType = ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT;
                var obj = new ApiRawObjects.Teldero.createCustomerAccountAPIIn();
                obj.userKey = lUserKey;
                GetApiInputFields(lInputsList, obj);
                _apiDataIn = obj;
            }
            else if (lUserType == UserType.FIX)
            {
                _apiDataType = ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT;
                var obj = new ApiRawObjects.Ptp.createCustomerAccountAPIIn();
                obj.userKey = lUserKey;
                GetApiInputFields(lInputsList, obj);
                _apiDataIn = obj;
            }
        }

        /// <summary>
        /// For live data, the response's result code is wrapped in a new ApiError that also
        /// receives the previous ApiDataError. For cached data, the existing error object is only
        /// flagged as cached. The cast uses as, so lOutData has to be the raw response type for the
        /// current request kind.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            if (_apiDataType == ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT)
            {
                mMOutRawObject = lOutData as ApiRawObjects.Teldero.createCustomerAccountAPIOut;
                _apiDataOut = mMOutRawObject;

                if (!lCached)
                    ApiDataError = new ApiError(mMOutRawObject.result, ApiDataError);
                else
                    ApiDataError.CachedData = true;
            }
            else if (_apiDataType == ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT)
            {
                mFOutRawObject = lOutData as ApiRawObjects.Ptp.createCustomerAccountAPIOut;
                _apiDataOut = mFOutRawObject;

                if (!lCached)
                    ApiDataError = new ApiError(mFOutRawObject.result, ApiDataError);
                else
                    ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Splits lInputsList by mType into text inputs and assents, keeps list order within each
        /// group, and writes them as two arrays on the raw input; entries of any other type are
        /// dropped. Example: [INPUT a, ASSENT b, INPUT c] gives inputs [a, c] and assents [b]. An
        /// empty list gives two zero-length arrays, not null.
        /// </summary>
        private void GetApiInputFields(List<RegistrationFields> lInputsList, object lDataIn)
        {
            if (_apiDataType == ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT)
            {
                var lMIn = lDataIn as ApiRawObjects.Teldero.createCustomerAccountAPIIn;
                var lapiInputs = lInputsList.Where(item => item.mType == RegistrationFieldType.INPUT).ToList();
                var lapiAssents = lInputsList.Where(item => item.mType == RegistrationFieldType.ASSENT).ToList();

                var lMApiFields = new ApiRawObjects.Teldero.formInput[lapiInputs.Count];
                var lMApiAssents = new ApiRawObjects.Teldero.formAssent[lapiAssents.Count];

                for (int i = 0; i < lapiInputs.Count; i++)
                {
                    var field = lapiInputs[i];
                    var obj = new ApiRawObjects.Teldero.formInput();
                    obj.name = field.mApiId;
                    obj.value = field.mValueInput;
                    lMApiFields[i] = obj;
                }

                for (int i = 0; i < lapiAssents.Count; i++)
                {
                    var field = lapiAssents[i];
                    var obj = new ApiRawObjects.Teldero.formAssent();
                    obj.id = field.mApiId;
                    // The assent value is sent as the ToString text of mValueAssent, not as the
                    // raw value.
                    obj.value = field.mValueAssent.ToString();
                    lMApiAssents[i] = obj;
                }

                lMIn.inputs = lMApiFields;
                lMIn.assents = lMApiAssents;
            }
            else if (_apiDataType == ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT)
            {
                // Same mapping as the mobile branch, written into the fixed-line raw types.
                var lFIn = lDataIn as ApiRawObjects.Ptp.createCustomerAccountAPIIn;
                var lapiInputs = lInputsList.Where(item => item.mType == RegistrationFieldType.INPUT).ToList();
                var lapiAssents = lInputsList.Where(item => item.mType == RegistrationFieldType.ASSENT).ToList();

                var lFApiFields = new ApiRawObjects.Ptp.formInput[lapiInputs.Count];
                var lFApiAssents = new ApiRawObjects.Ptp.formAssent[lapiAssents.Count];

                for (int i = 0; i < lapiInputs.Count; i++)
                {
                    var field = lapiInputs[i];
                    var obj = new ApiRawObjects.Ptp.formInput();
                    obj.name = field.mApiId;
                    obj.value = field.mValueInput;
                    lFApiFields[i] = obj;
                }

                for (int i = 0; i < lapiAssents.Count; i++)
                {
                    var field = lapiAssents[i];
                    var obj = new ApiRawObjects.Ptp.formAssent();
                    obj.id = field.mApiId;
                    obj.value = field.mValueAssent.ToString();
                    lFApiAssents[i] = obj;
                }

                lFIn.inputs = lFApiFields;
                lFIn.assents = lFApiAssents;
            }
            else
            {
                // Reached only when _apiDataType is neither create-account type, for example if
                // this runs before the constructor has set it.
                throw new NotSupportedException();
            }
            
        }

        /// <summary>
        /// Builds a new list on every read: all response inputs first, then all assents, each
        /// wrapped in RegistrationFields. The result is an empty list when the request type matches
        /// neither branch.
        /// </summary>
        public List<RegistrationFields> mFields
        {
            get
            {
                var lReturnFields = new List<RegistrationFields>();

                if (_apiDataType == ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT)
                {
                    foreach (var rawField in mMOutRawObject.inputs)
                    {
                        lReturnFields.Add(new RegistrationFields(rawField));
                    }
                    foreach (var rawAssents in mMOutRawObject.assents)
                    {
                        lReturnFields.Add(new RegistrationFields(rawAssents));
                    }
                }
                else if (_apiDataType == ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT)
                {
                    foreach (var rawField in mFOutRawObject.inputs)
                    {
                        lReturnFields.Add(new RegistrationFields(rawField));
                    }
                    foreach (var rawAssents in mFOutRawObject.assents)
                    {
                        lReturnFields.Add(new RegistrationFields(rawAssents));
                    }
                }
                
                return lReturnFields;
            }
        }
    }
}
