/*
 * Builds the request that creates a fault case on an account, and reads back the number of the
 * case the service created. The constructor turns a Case, with its Contact and device attributes,
 * into the raw caseIn through Case.ToCaseIn and Contact.ToCaseOrderContact, and stores it as the
 * outgoing request data. SetOutData later receives the raw response and keeps it for
 * CreatedCaseNumer. For a live response it wraps the response result into ApiDataError; for a
 * cached one it only flags the existing error. The Case, including mContact, has to be complete
 * before the constructor runs, because the conversion happens there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
	public class CreateCase: ApiBaseObject
	{
        /// <summary>
        /// Raw response kept by SetOutData for CreatedCaseNumer. It is null until a response
        /// arrives, and also null if the response is not a createCaseAPIOut, since the as-cast
        /// yields null.
        /// </summary>
        private createCaseAPIOut mOutRawObject;

		public CreateCase (string aAccountId, Case createdCase)
            :base(GlobalSettings.AppVersionForApi)
		{
            _apiDataType = ApiDataTypes.F_CREATE_CASE;
            ApiDataConfiguration = new ApiConfiguration();

            // _rawObject comes from the base class and is cast to the Ptp object type; a different
            // type leaves @object null. ToCaseIn runs here and copies the lists into arrays, so
            // symptoms or attributes added to createdCase later do not reach the request.
            createCaseAPIIn lRequest = new createCaseAPIIn
            {
                @object = _rawObject as DataModel.Api.ApiRawObjects.Ptp.@object,
                accountId = aAccountId,
                @case = createdCase.ToCaseIn()
            };

            _apiDataIn = lRequest;

		}

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            createCaseAPIOut lResponse = lOutData as createCaseAPIOut;
            mOutRawObject = lResponse;
            _apiDataOut = lResponse;

            if (!lCached)
            {
                // A live response replaces ApiDataError with one built from the response result
                // and hands the previous error to it. A cached response keeps the existing error
                // and only marks it as cached.
                ApiDataError = new ApiError(lResponse.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

	    /// <summary>
	    /// Yields null when no response has been set or when the response carries no case.
	    /// </summary>
	    public string CreatedCaseNumer
	    {
            get
            {
                if (mOutRawObject != null && mOutRawObject.@case != null)
                {
                    return mOutRawObject.@case.number;
                }
                return null;
            }
        }
	}

    /// <summary>
    /// Contact details that are copied as they are into the raw case order contact; none of the
    /// fields is checked.
    /// </summary>
    public class Contact
    {
        public string mName;
        public string mPhone;
        public string mPreferredHoursFrom;
        public string mPreferredHoursTo;
        public string mEmail;

        public Contact(string mName, string mPhone, string mPreferredHoursFrom, string mPreferredHoursTo, string mEmail)
        {
            this.mName = mName;
            this.mPhone = mPhone;
            this.mPreferredHoursFrom = mPreferredHoursFrom;
            this.mPreferredHoursTo = mPreferredHoursTo;
            this.mEmail = mEmail;
        }

        public enum PreferedContactForm
        {
            PHON
        }

        /// <summary>
        /// The preferred contact form is always PHON, whatever fields are set. ToUpper leaves the
        /// enum name unchanged because it is already upper case.
        /// </summary>
        public caseOrderContact ToCaseOrderContact()
        {
            return new caseOrderContact()
            {
                name = mName,
                email = mEmail,
                phone = mPhone,
                preferredHours = new preferredHours()
                {
                    from = mPreferredHoursFrom,
                    to = mPreferredHoursTo
                },
                preferedContactForm = Contact.PreferedContactForm.PHON.ToString().ToUpper()
            };
        }
    }

    /// <summary>
    /// Case data in app terms; ToCaseIn maps it field by field onto the raw caseIn.
    /// </summary>
    public class Case
    {
        public string mProductId;
        public string mSubType;
        public List<String> mSymptomIds; 
        public List<attribute> mDeviceIds;
        public string mDescription;
        public Contact mContact;

        /// <summary>
        /// Both lists start empty, so ToArray in ToCaseIn works when nothing was added.
        /// </summary>
        public Case()
        {
            mSymptomIds = new List<string>();
            mDeviceIds = new List<attribute>();
        }

        /// <summary>
        /// The given symptom list replaces the empty one from this(), so a null argument leaves
        /// mSymptomIds null and ToCaseIn then throws.
        /// </summary>
        public Case(string mProductId, string mSubType, List<string> mSymptomIds, string mDescription)
            : this()
        {
            this.mProductId = mProductId;
            this.mSubType = mSubType;
            this.mSymptomIds = mSymptomIds;
            this.mDescription = mDescription;
        }

        public enum CaseType
        {
            FAULT,
            COMP
        }

        /// <summary>
        /// Each call appends one attribute that carries deviceId as its value. Two calls with the
        /// same id give two entries.
        /// </summary>
        public void AddAttribute(string deviceId, bool isNeoOrIDSL)
        {
            attribute lAttribute = new attribute()
            {
                id = "random_attribute_id", 
                name = GetDeviceName(isNeoOrIDSL), 
                value = deviceId
            };
            mDeviceIds.Add(lAttribute);
        }

        /// <summary>
        /// Returns TP_Modem only when the flag is set; otherwise the name stays String.Empty.
        /// </summary>
        private static string GetDeviceName(bool isNeoOrIDSL)
        {
            string lDeviceName = String.Empty;
            if (isNeoOrIDSL)
            {
                lDeviceName = "TP_Modem";
            }
            return lDeviceName;
        }

        /// <summary>
        /// The type is always FAULT; COMP is not used here. attributes is sent as null rather than
        /// as an empty array: with no AddAttribute call it is null, and with one call it is a
        /// one-element array. mContact must be set, because its conversion is called without a null
        /// check.
        /// </summary>
        public caseIn ToCaseIn()
        {
            return new caseIn() // no reflection due to different names or specific nomenclature (for example enums)
            {
                type = Case.CaseType.FAULT.ToString().ToUpper(),
                subtype = mSubType,
                primaryServiceNumber = mProductId,
                description = mDescription,
                symptoms = mSymptomIds.ToArray(),
                attributes = (mDeviceIds.Count > 0) ? mDeviceIds.ToArray() : null,

                contact = mContact.ToCaseOrderContact()
            };
        }
    }
}
