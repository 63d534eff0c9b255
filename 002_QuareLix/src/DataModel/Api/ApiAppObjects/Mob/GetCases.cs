/*
 * Requests service cases for lMsisdn, optionally narrowed to one case id, and maps the reply into
 * Case and Comment objects. The constructor always sets withCases to yes and passes the case id
 * both in the request and as the configuration's UniqueKeyPerReq. After SetOutData stores the
 * reply, Cases builds a list sorted newest creation first. Comments flattens the comments of every
 * case into one list.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class GetCases : ApiBaseObject
    {
        private getCasesAPIOut mOutRawObject;

        private const string DatePattIn = "dd-MM-yyyy";

        public GetCases(string lMsisdn, string aCaseId = null) : base(QuareLix.Utils.GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_CASES;
            // With no case id, UniqueKeyPerReq and caseId are both null.
            ApiDataConfiguration = new ApiConfiguration { UniqueKeyPerReq = aCaseId };

            var lApiRawObject = new getCasesAPIIn
            {
                @object = _rawObject as ApiRawObjects.Teldero.@object,
                withCases = "yes",
                caseId = aCaseId
            };
            _apiDataIn = lApiRawObject;
        }

        /// <summary>
        /// Set raw out object after api call.
        /// </summary>
        /// <param name="lOutData">Object recived from API call.</param>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lGetOut = lOutData as getCasesAPIOut;

            mOutRawObject = lGetOut;
            _apiDataOut = lGetOut;

            if (!lCached)
            {
                // A fresh reply replaces ApiDataError with one built from its result; a cached
                // reply only sets the cached flag on the existing error.
                ApiDataError = new ApiError(lGetOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Get Cases list
        /// </summary>
        public List<Case> Cases
        {
            get
            {
                // Null means there is no reply or no cases array; an empty array gives an empty
                // list.
                if (mOutRawObject != null && mOutRawObject.cases != null)
                {
                    List<Case> caseList = new List<Case>();
                    foreach (cases raw in mOutRawObject.cases)
                    {
                        // A case without a creation date cannot be placed in the sort, so it is
                        // logged and left out.
                        if (!string.IsNullOrEmpty(raw.creationDate))
                        {
                            // Both dates are parsed with the invariant culture; a null realization
                            // date stays null.
                            caseList.Add(new Case(raw.caseId,
                                                  raw.caseCategory,
                                                  raw.caseName,
                                                  raw.caseDescription,
                                                  raw.caseStatus,
                                                  DateTime.Parse(raw.creationDate, CultureInfo.InvariantCulture),
                                                  raw.caseRealizationDate == null ? (DateTime?)null : DateTime.Parse(raw.caseRealizationDate, CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            Log.e(this, "Can not create Case object");
                        }
                    }

                    // Sorted by creation date, newest first; mDateForSorting plays no part in this
                    // order.
                    return caseList.OrderByDescending(cp => cp.mCreationDate).ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Get Comments list
        /// </summary>
        public List<Comment> Comments
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.cases != null)
                {
                    // Cases with no comment array are skipped. The rest contribute their comments
                    // in case order, with no case id attached and with the date kept as the raw
                    // string.
                    return mOutRawObject.cases.Where(c => c.caseComment != null).SelectMany(c =>
                                                                                          c.caseComment,
                                                                                          (c, comment) =>
                                                                                          new Comment(comment.commentDate,
                                                                                                      comment.comment,
                                                                                                      comment.submitter))
                                                                                          .ToList();
                }
                return null;
            }
        }
    }

    /// <summary>
    /// A plain holder for one case; its fields are public and are set here only by the constructor.
    /// </summary>
    public class Case
    {
        public string mId;
        public string mCategory;
        public string mName;
        public string mDescription;
        public string mStatus;
        public DateTime mCreationDate;
        public DateTime? mRealizationDate;
        public DateTime mDateForSorting;

        public Case(string mId, string mCategory, string mName, string mDescription, string mStatus, DateTime mCreationDate, DateTime? mRealizationDate)
        {
            this.mId = mId;
            this.mCategory = mCategory;
            this.mName = mName;
            this.mDescription = mDescription;
            // A null status is replaced by the text of Str.unknownCaseStatus.
            this.mStatus = mStatus == null ? Str.unknownCaseStatus.Value() : mStatus;
            this.mCreationDate = mCreationDate;
            this.mRealizationDate = mRealizationDate;
            // mDateForSorting ends as the later of the creation and realization dates. With no
            // realization date, MinValue lets the creation date win, and a realization date
            // earlier than the creation date also leaves the creation date.
            this.mDateForSorting = mRealizationDate == null ? DateTime.MinValue : mRealizationDate.Value;
            if (mCreationDate >= mDateForSorting)
                mDateForSorting = mCreationDate;
        }
    }

    /// <summary>
    /// Holds the comment text, its submitter and its date as received; the date is not parsed.
    /// </summary>
    public class Comment
    {
        public string mDate;
        public string mComment;
        public string mSubmiter;

        public Comment(string mDate, string mComment, string mSubmiter)
        {
            this.mDate = mDate;
            this.mComment = mComment;
            this.mSubmiter = mSubmiter;
        }
    }
}
