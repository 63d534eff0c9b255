/*
 * Requests billing cover pages for one msisdn over a date range and turns the raw response into
 * typed detail objects. The constructor formats the range as yyyy-MM-dd, and SetOutData stores the
 * response. CoverPages and InstalmentsPlan convert the response on first read and keep the result
 * in a field for later reads. Amounts are parsed by taking the leading number with a regex,
 * swapping a comma for a dot and parsing under invariant culture. An entry that fails to convert
 * is logged and left out, and the rest are still returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetCoverPages : ApiBaseObject
    {
        private const string DatePattIn = "yyyy-MM-dd";
        private getCoverPagesAPIOut mOutRawObject;
        /// <summary>
        /// Built from one raw cover page. Its constructor throws on any date or amount it cannot
        /// parse, and CoverPages catches that and skips the page.
        /// </summary>
        public class CoverPageDetail
        {
            public decimal mAmount;
            public decimal mOpenAmount;
            public DateTime mDocumentDate;
            public bool mIsPaid;
            public string mNumber;
            public DateTime mPaymentDate;
            public List<InvoiceDetail> mInvoices;
            public List<InstalmentDetail> mInstalments;
            public bool mOnlinePayment;
            public bool mAfterPaymentDate;

            public CoverPageDetail(coverPage aCoverPage)
            {
                mNumber = aCoverPage.number;
                // Invariant-culture parsing throws FormatException on text it cannot read, which
                // drops the whole page.
                mDocumentDate = DateTime.Parse(aCoverPage.documentDate, CultureInfo.InvariantCulture);
                mAfterPaymentDate = aCoverPage.afterPaymentDate;
                // A page with no online-payment block counts as not payable online.
                if (aCoverPage.onlinePayment != null)
                {
                    mOnlinePayment = aCoverPage.onlinePayment.onlinePaymentAvailable;
                }
                else
                {
                    mOnlinePayment = false;
                }

                // Every part of the pattern is optional, so Regex.Match returns the text at the
                // start of the string. "10,50 zł" gives "10,50", but text that begins with a
                // letter gives an empty match, and decimal.Parse then throws.
                const string decimalRegExpresion = @"[\-\+]?[0-9]*([.,][0-9]+)?";
                // As for mAmount, the comma is swapped for a dot here, so under invariant
                // culture "10,50" is read as 10.50.
                var decAmount = decimal.Parse(Regex.Match(aCoverPage.openAmount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture);
                // Only the yes value marks the page as paid.
                mIsPaid = aCoverPage.isPaid == getCoverPagesAPIOutIsPaid.yes;
                mOpenAmount = decAmount;
                // The raw dueDate becomes the page's payment date. CoverPages has already checked
                // that it is not empty.
                mPaymentDate = DateTime.Parse(aCoverPage.dueDate, CultureInfo.InvariantCulture);
                string value = Regex.Match(aCoverPage.amount, decimalRegExpresion).Value.Replace( ",", "." );
                mAmount = decimal.Parse(value, CultureInfo.InvariantCulture);
                mInvoices = new List<InvoiceDetail>();
                if (aCoverPage.invoice != null)
                {
                    foreach (var invoiceRaw in aCoverPage.invoice)
                    {
                        DateTime? dueDate = null;

                        // An invoice without a due date is still added, with a null due date and a
                        // log entry. Its amount, however, must parse, or the whole page fails.
                        if(!string.IsNullOrEmpty(invoiceRaw.dueDate))
                        {
                            dueDate =  DateTime.Parse(invoiceRaw.dueDate, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Log.e(this, "Can not parse dueDate to DateTime");
                        }

                        mInvoices.Add(new InvoiceDetail(invoiceRaw.invoiceId, invoiceRaw.documentDesc, invoiceRaw.documentType,
                            decimal.Parse(Regex.Match(invoiceRaw.amount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture),
                            dueDate
                        ));
                    }
                }

                mInstalments = new List<InstalmentDetail>();
                if (aCoverPage.instalment != null)
                {
                    foreach (var instalment in aCoverPage.instalment)
                    {
                        DateTime? dueDate = null;

                        // Unlike invoices, a missing instalment due date is not logged.
                        if (!String.IsNullOrEmpty(instalment.dueDate))
                        {
                            dueDate = DateTime.Parse(instalment.dueDate, CultureInfo.InvariantCulture);
                        }

                        // The Specified flag shows whether number was sent, and instalments
                        // without one keep 0.
                        long instalmentNumber = 0;
                        if (instalment.numberSpecified)
                        {
                            instalmentNumber = instalment.number;
                        }

                        mInstalments.Add(new InstalmentDetail(instalment.documentDesc,
                                                                       decimal.Parse(Regex.Match(instalment.amount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture),
                                                                       dueDate,
                                                                       decimal.Parse(Regex.Match(instalment.openAmount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture),
                                                                       instalmentNumber,
                                                                       instalment.instalmentPlanId));
                    }
                }
            }
        }

        /// <summary>
        /// Plain holder for one invoice on a cover page, with the amount already parsed.
        /// </summary>
        public class InvoiceDetail
        {
            public string mId;
            public string mName;
            public string mDocumentType;
            public decimal mAmount;
            public DateTime? mDueDate;

            public InvoiceDetail(string mId, string mName, string mDocumentType, decimal mAmount, DateTime? mDueDate)
            {
                this.mId = mId;
                this.mName = mName;
                this.mDocumentType = mDocumentType;
                this.mAmount = mAmount;
                this.mDueDate = mDueDate;
            }
        }

        /// <summary>
        /// Used both for instalments listed on a cover page and for instalments inside an
        /// InstalmentPlan.
        /// </summary>
        public class InstalmentDetail
        {
            public string mName;
            public decimal mAmount;
            public DateTime? mDueDate;
            public decimal mOpenAmount;
            public long mNumber;
            public string mInstalmentPlanId;

            public InstalmentDetail(string lName, decimal lAmount, DateTime? lDueDate, decimal lOpenAmount, long lNumber, string lInstalmentPlanId)
            {
                mName = lName;
                mAmount = lAmount;
                mDueDate = lDueDate;
                mOpenAmount = lOpenAmount;
                mNumber = lNumber;
                mInstalmentPlanId = lInstalmentPlanId;
            }
        }

        /// <summary>
        /// mTotalAmount and mInstalmentNumber keep the raw strings from the service and are not
        /// parsed.
        /// </summary>
        public class InstalmentPlan
        {
            public string mTotalAmount;
            public DateTime? mCreationDate;
            public string mInstalmentNumber;
            public string mInstalmentPlanId;
            public List<InstalmentDetail> mInstalmentsList;

            public InstalmentPlan()
            {
                mInstalmentsList = new List<InstalmentDetail>();
            }
        }

        /// <summary>
        /// Both dates are optional, and each one missing is filled with its own default.
        /// </summary>
        public GetCoverPages(string lMsisdn, DateTime? dateFrom=null, DateTime? dateTo=null) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_COVER_PAGES;

            ApiDataConfiguration = new ApiConfiguration();

            // AddDays(-Day + 1) moves to the first of the month. So on the 15th of a month the
            // default range starts on the 1st of that month one year earlier and ends today.
            var apiDataIn = new getCoverPagesAPIIn
            {
                @object = _rawObject as @object,
                dateFrom = dateFrom != null ? ((DateTime)dateFrom).ToString(DatePattIn) : DateTime.Now.AddYears(-1).AddDays(-DateTime.Now.Day + 1).ToString(DatePattIn),
                dateTo = dateTo != null ? ((DateTime)dateTo).ToString(DatePattIn) : DateTime.Now.ToString(DatePattIn)
            };

            _apiDataIn = apiDataIn;
        }

        /// <summary>
        /// A response of another type is stored as null, so both lists then read as empty or null.
        /// On a cached load the existing error object is only flagged.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var apiDataOut = lOutData as getCoverPagesAPIOut;
            mOutRawObject = apiDataOut;
            _apiDataOut = apiDataOut;
            if (!lCached)
            {
                if ( apiDataOut != null )
                    ApiDataError = new ApiError(apiDataOut.result, ApiDataError);
            }
            else
                ApiDataError.CachedData = true;
        }


        /// <summary>
        /// Stays null until CoverPages first converts a response. After that the same list is
        /// returned even if it is empty.
        /// </summary>
        private List<CoverPageDetail> mCoverPageDetails;
        public List<CoverPageDetail> CoverPages
        {
            get
            {
                if (mCoverPageDetails != null)
                {
                    return mCoverPageDetails;
                }

                if (mOutRawObject != null && mOutRawObject.coverPage != null)
                {
                    var mCoverPageDetailList = new List<CoverPageDetail>();
                    foreach (var coverPageDetailRaw in mOutRawObject.coverPage)
                    {
                        try
                        {
                            // The page's own amount is not checked here. If it is empty, the
                            // constructor throws and the catch below logs it.
                            if (!string.IsNullOrEmpty(coverPageDetailRaw.documentDate) &&
                                !string.IsNullOrEmpty(coverPageDetailRaw.openAmount) &&
                                !string.IsNullOrEmpty(coverPageDetailRaw.dueDate))
                            {
                                mCoverPageDetailList.Add(new CoverPageDetail(coverPageDetailRaw));
                            }
                            else
                            {
                                Log.e(this, "Can not create CoverPageDetail object");
                            }
                        }
                        catch (Exception e)
                        {
                            Log.e(this, "Can not create CoverPageDetail object", e);
                        }
                    }

                    {
                        // Newest document first. The list is cached even when every page was
                        // skipped.
                        return mCoverPageDetails = mCoverPageDetailList.OrderByDescending(cp => cp.mDocumentDate).ToList();
                    }
                }
                // Not cached, so a later read after SetOutData can still build the list.
                return null;
            }
        }


        /// <summary>
        /// Null when there is no response or no payment method.
        /// </summary>
        public string BankAccount
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.paymentMethod != null)
                {
                    return mOutRawObject.paymentMethod.bankAccount;
                }
                return null;
            }
        }

        private List<InstalmentPlan> mInstalmentPlans;
        public List<InstalmentPlan> InstalmentsPlan
        {
            get
            {
                // This cache is set only for a non-empty result, so an empty result is rebuilt on
                // every read.
                if (mInstalmentPlans!=null)
                {
                    return mInstalmentPlans;
                }
                const string decimalRegExpresion = @"[\-\+]?[0-9]*([.,][0-9]+)?";
                List<InstalmentPlan> instalmentPlansList = new List<InstalmentPlan>();
                if (mOutRawObject != null && mOutRawObject.instalmentPlan != null)
                {
                    foreach (var instalmentPlanRaw in mOutRawObject.instalmentPlan)
                    {
                        InstalmentPlan _instPlan = new InstalmentPlan();
                        _instPlan.mTotalAmount = instalmentPlanRaw.sumAmount;

                        try
                        {
                            // An unreadable creation date leaves mCreationDate null, but the plan
                            // is still kept.
                            _instPlan.mCreationDate = DateTime.Parse(instalmentPlanRaw.creationDate, CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            Log.e(this, "Unable to parse InstalmentCreationDate");
                        }


                        _instPlan.mInstalmentNumber = instalmentPlanRaw.number;

                        if (instalmentPlanRaw.instalment != null)
                        {
                            foreach (var instalment in instalmentPlanRaw.instalment)
                            {
                                // Any failing date or amount drops only that instalment, and the
                                // rest of the plan stays.
                                try
                                {
                                    DateTime dueDate = DateTime.Parse(instalment.dueDate, CultureInfo.InvariantCulture);
                                    var amount = decimal.Parse(Regex.Match(instalment.amount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    var openAmount = decimal.Parse(Regex.Match(instalment.openAmount, decimalRegExpresion).Value.Replace(",", "."), CultureInfo.InvariantCulture);
                                    long instalmentNumber = 0;
                                    if (instalment.numberSpecified)
                                    {
                                        instalmentNumber = instalment.number;
                                    }

                                    _instPlan.mInstalmentsList.Add(new InstalmentDetail(instalment.documentDesc, amount, dueDate, openAmount, instalmentNumber, instalment.instalmentPlanId ));
                                }
                                catch
                                {
                                    Log.e(this, "Unable to parse Instalment");
                                }
                            }
                        }

                        _instPlan.mInstalmentPlanId = instalmentPlanRaw.instalmentPlanId;
                        // Sorted by instalment number ascending, so instalments without a number
                        // (0) come first.
                        _instPlan.mInstalmentsList = _instPlan.mInstalmentsList.OrderBy(item => item.mNumber).ToList();
                        instalmentPlansList.Add(_instPlan);
                    }
                }
                if (instalmentPlansList.Count > 0)
                {
                    mInstalmentPlans = instalmentPlansList;
                }
                return instalmentPlansList;
            }
        }
    }
}
