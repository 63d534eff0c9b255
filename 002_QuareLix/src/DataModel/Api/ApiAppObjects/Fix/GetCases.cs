/*
 * Builds a cases request that always carries a filter, keeps the response handed to SetOutData,
 * and turns its raw cases into CaseDetailsFix display objects. SetOutData must run before
 * GetCasesList returns anything: until then GetCasesList gives an empty list. Each CaseDetailsFix
 * parses the case date, strips HTML from the description and maps the status and type codes to
 * localized text through Str.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
    using QuareLix.Utils;

    public class GetCases : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getCasesAPIOut mOutRawObject;

        /// <summary>
        /// A null filter is replaced by a new empty casesFilter, so the request sent always has a
        /// filter object.
        /// </summary>
        public GetCases(casesFilter lFilter = null)
            : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_CASES;
            ApiDataConfiguration = new ApiConfiguration();
            getCasesAPIIn lApiDataIn = new getCasesAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            if (lFilter == null)
            {
                lFilter = new casesFilter();
            }

            lApiDataIn.filter = lFilter;
            _apiDataIn = lApiDataIn;
        }

        /// <summary>
        /// A fresh response builds a new ApiError from its result and passes the previous error
        /// object along. A cached response keeps the existing error and only sets CachedData.
        /// </summary>
        public override void SetOutData(Object lOutData, bool lCached = false)
        {
            getCasesAPIOut lListOut = lOutData as getCasesAPIOut;
            mOutRawObject = lListOut;
            this._apiDataOut = lListOut;
            if (!lCached)
            {
                ApiDataError = new ApiError(lListOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Gives an empty list when no response is stored or it has no cases. Otherwise each raw
        /// case becomes one CaseDetailsFix, and the list is sorted on the parsed mDate, latest
        /// first.
        /// </summary>
        public List<CaseDetailsFix> GetCasesList()
        {
            List<CaseDetailsFix> lList = new List<CaseDetailsFix>();
            if (mOutRawObject != null)
            {
                if (mOutRawObject.cases != null)
                {
                    foreach (@case lCase in mOutRawObject.cases)
                    {
                        lList.Add(new CaseDetailsFix(lCase));
                    }
                }
            }
            return lList.OrderByDescending(item => item.mDate).ToList();
        }
    }

    public class CaseDetailsFix
    {
        public string Number { get; set; }
		public string bType { get; set; }
		public DateTime mDate { get; set; }
		public string Date { get; set; }
		public string Description { get; set; }
		public string mStatus { get; set; }
		public bool mIsOpen { get; set; }

		/// <summary>
		/// The raw date must be exactly yyyy-MM-dd; ParseExact throws a FormatException on any
		/// other form. It is reparsed with the invariant culture and shown as dd-MM-yyyy. mIsOpen
		/// needs the exact upper-case "OPENED", while the status text is matched after
		/// upper-casing.
		/// </summary>
		public CaseDetailsFix(@case lCase)
            : base()
        {
            Number = lCase.number;
			bType = this.GetTypeText(lCase.type);
			mDate = DateTime.ParseExact(lCase.date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture); ;
			Date = mDate.ToString("dd-MM-yyyy");
			Description = HtmlCleaner.StripHTML(lCase.description);
            mIsOpen = "OPENED".Equals(lCase.status);
			mStatus = this.GetStateText(lCase.status);
		}

        /// <summary>
        /// The status is upper-cased before matching, so "closed" and "CLOSED" give the same text.
        /// Any status other than OPENED or CLOSED gets the generic other-state text.
        /// </summary>
        public string GetStateText(string lStatus)
        {
            switch (lStatus.ToUpper())
            {
                case "OPENED":
                    return Str.lCaseStateOpened.Value();
                case "CLOSED":
                    return Str.lCaseStateClosed.Value();
                default:
                    return Str.lCaseStateOther.Value();
            }
        }

		/// <summary>
		/// "COMPLAINT" and "COMP" give the same text. An unknown type is logged and then also falls
		/// back to the complaint text, so every case shows some type label.
		/// </summary>
		public string GetTypeText(string lType)
		{
			switch (lType.ToUpper())
			{
				case "CLAIM":
                    return Str.lCaseTypeClaim.Value();
				case "FAULT":
                    return Str.lCaseTypeFault.Value();
				case "COMPLAINT": case "COMP":
                    return Str.lCaseTypeComp.Value();
				default:
					Log.d(this, "There is no such type of case type: " + lType);
                    return Str.lCaseTypeComp.Value();
			}
		}
    }
}
