/*
 * Maps offer and voucher JSON into app objects. The root types keep the raw partnerOfferList or
 * voucher product as deserialized. Their list properties convert each entry on first read, log and
 * skip any entry that throws, sort offers by mPriority descending and cache the result in a
 * private field. After that first build the cached list is returned as is, even if the raw data is
 * later replaced. Voucher dates are parsed with a fixed format when each AppObjectOfferVoucher is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using QuareLix.DataModel.DataBase;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiJson.ODE
{
    /// <summary>
    /// A flat voucher response kept entirely as strings, with no parsing. It reports CanBeCached as
    /// false.
    /// </summary>
    public class ApiSZOVoucherObject : ApiBaseJsonObject
    {
        public string errorCode { get; set; }
        public string code { get; set; }
        public string codeStatus { get; set; }
        public string createDate { get; set; }
        public string validtyDate { get; set; }
        public string responseStatus { get; set; }

        public override bool CanBeCached
        {
            get
            {
                return false;
            }
        }
    }

    #region Voucher

    public class ApiOdeVoucherRootObject : ApiBaseJsonObject
    {
        public ApiOdeVoucherProduct product { get; set; }

        /// <summary>
        /// Stays null until VouchersList is first read while the whole
        /// product.voucher.voucherValues chain is present.
        /// </summary>
        private List<AppObjectOfferVoucher> _VouchersList;
        public List<AppObjectOfferVoucher> VouchersList
        {
            get
            {
                // If any link in the chain is null, each call returns a new empty list that is not
                // cached, so items a caller adds to it are lost.
                if(product != null && product.voucher != null && product.voucher.voucherValues != null)
                {
                    if (_VouchersList == null)
                    {
                        var tmpList = new List<AppObjectOfferVoucher>();
                        foreach (ApiOdeVoucherValue voucher in product.voucher.voucherValues)
                        {
                            // A value that fails to convert, such as one with a badly formatted
                            // end date, is logged and skipped. The list then holds only the values
                            // that did convert.
                            try {
                                // All values take the parent voucher's validity window and id, so
                                // every item from one voucher shares the same VoucherId and dates.
                                tmpList.Add(new AppObjectOfferVoucher(voucher, product.voucher.validFor, product.voucher.id));
                            }
                            catch (Exception e)
                            {
                                Log.e(null, "Exception while parsing ApiOdeVoucherValue to AppObjectOfferVoucher", e);
                            }
                        }
                        _VouchersList = tmpList;
                    }
                    return _VouchersList;
                }
                else
                {
                    return new List<AppObjectOfferVoucher>();
                }
            }
        }

        public override bool CanBeCached
        {
            get
            {
                return false;
            }
        }
    }

    public class ApiOdeVoucherProduct
    {
        public int id { get; set; }
        public ApiOdeVoucher voucher { get; set; }
    }

    public class ApiOdeVoucher
    {
        public int id { get; set; }
        public List<ApiOdeVoucherValue> voucherValues { get; set; }
        public ApiOdeValidFor validFor { get; set; }

    }

    public class ApiOdeVoucherValue
    {
        /// <summary>
        /// Names for VoucherPresentationType strings. The AppObjectOfferVoucher constructor copies
        /// the type across without checking it against these.
        /// </summary>
        public const string VOUCHER_TYPE_ANTICOST = "ANTICOST";
        public const string VOUCHER_TYPE_BARCODE = "BARCODE";
        public const string VOUCHER_TYPE_CHAR = "CHAR";
        public const string VOUCHER_TYPE_LINK = "LINK";
        public const string VOUCHER_TYPE_QRCODE = "QRCODE";

        public string VoucherPresentationType { get; set; }
        public string VoucherValue { get; set; }
    }

    #endregion

    public class ApiOdeRequiredAssentObject
    {
        public int id { get; set; }
        public string isMandatory { get; set; }

        /// <summary>
        /// Null or whitespace gives false. A case-insensitive "true" gives true. Anything else,
        /// such as "1", "yes" or " true" with padding, gives false.
        /// </summary>
        public bool mIsRequired
        {
            get
            {
                if (string.IsNullOrWhiteSpace(isMandatory))
                {
                    return false;
                }

                string isMandatoryLower = isMandatory.ToLower();
                if (isMandatoryLower == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Unlike ApiOdeRootObject, it exposes one unfiltered, priority-sorted list and declares only
    /// four detail keys.
    /// </summary>
    public class ApiOdeRootObjectVoucher : ApiBaseJsonObject
    {
        public List<ApiOdePartnerOfferList> partnerOfferList { get; set; }

        /// <summary>
        /// Both assent fields are left out of serialized output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] assents { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ApiOdeRequiredAssentObject> assentList { get; set; }

        /// <summary>
        /// Keys matched against the n field of a product's prodChar entries.
        /// </summary>
        public static readonly string PROD_CHAR_NAME = "offerName";
        public static readonly string PROD_CHAR_INFO = "offerInfo";
        public static readonly string PROD_CHAR_TRADE = "offerTrade";
        public static readonly string PROD_CHAR_BANNER = "offerBanner";
        public static readonly string PROD_CHAR_BANNER_TYPE = "offerBannerType";

        public static readonly string PROD_CHAR_DETAILS_1 = "offerDetails1";
        public static readonly string PROD_CHAR_DETAILS_2 = "offerDetails2";
        public static readonly string PROD_CHAR_DETAILS_3 = "offerDetails3";
        public static readonly string PROD_CHAR_DETAILS_4 = "offerDetails4";

        public static readonly string PROD_CHAR_TEXT_1 = "linkText1";
        public static readonly string PROD_CHAR_LINK_1 = "link1";
        public static readonly string PROD_CHAR_TEXT_2 = "linkText2";
        public static readonly string PROD_CHAR_LINK_2 = "link2";
        public static readonly string PROD_CHAR_TEXT_3 = "linkText3";
        public static readonly string PROD_CHAR_LINK_3 = "link3";
        public static readonly string PROD_CHAR_TEXT_4 = "linkText4";
        public static readonly string PROD_CHAR_LINK_4 = "link4";

        public static readonly string PROD_CHAR_IS_VOUCHER = "isVoucher";
        public static readonly string PROD_CHAR_IS_ORANGE = "isOrange";
        public static readonly string PROD_CHAR_PRIORITY = "priority";
        public static readonly string PROD_CHAR_GEOLOCATION = "geolocation";

        public static readonly string BANNER_TYPE_URL = "URL";
        public static readonly string BANNER_TYPE_BASE64 = "BASE64";
        public static readonly string PROD_GROUPED_KEY = "hiddenKey";

        public static readonly string PROD_CHAR_TEL = "tel";
        public static readonly string PROD_CHAR_EMAIL = "email";
        public static readonly string PROD_CHAR_FALSE = "false";
        public static readonly string PROD_CHAR_TRUE = "true";

        /// <summary>
        /// Holds the converted list after the first read of AllOfferList.
        /// </summary>
        private List<AppObjectOfferProduct> _allOfferList;
        public List<AppObjectOfferProduct> AllOfferList
        {
            get
            {
                // Returns null, not an empty list, when partnerOfferList is absent, so callers
                // must check for null.
                if(partnerOfferList != null)
                {
                    if (_allOfferList == null)
                    {
                        var tmpList = new List<AppObjectOfferProduct>();
                        foreach (var apiOdePartnerOfferList in partnerOfferList)
                        {
                            try {
                                tmpList.Add(new AppObjectOfferProduct(apiOdePartnerOfferList.product));
                            }
                            catch (Exception e)
                            {
                                Log.e(null, "Exception while parsing ApiOdeRootObject to AppObjectOfferProduct", e);
                            }
                        }
                        // OrderByDescending is stable, so equal priorities keep response order.
                        // Priorities 1, 5, 5 become 5, 5, 1, and the two 5s stay in their original
                        // order.
                        tmpList = tmpList.OrderByDescending(x => x.mPriority).ToList();
                        _allOfferList = tmpList;
                    }
                    return _allOfferList;
                }
                return null;
            }
        }

        public override bool CanBeCached
        {
            get
            {
                return false;
            }
        }
    }

    public class ApiOdeRootObject : ApiBaseJsonObject
    {
        public List<ApiOdePartnerOfferList> partnerOfferList { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int[] assents { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ApiOdeRequiredAssentObject> assentList { get; set; }

        public static readonly string PROD_CHAR_NAME = "offerName";
        public static readonly string PROD_CHAR_INFO = "offerInfo";
        public static readonly string PROD_CHAR_TRADE = "offerTrade";
        public static readonly string PROD_CHAR_BANNER = "offerBanner";
        public static readonly string PROD_CHAR_BANNER_TYPE = "offerBannerType";

        public static readonly string PROD_CHAR_DETAILS_1 = "offerDetails1";
        public static readonly string PROD_CHAR_DETAILS_2 = "offerDetails2";
        public static readonly string PROD_CHAR_DETAILS_3 = "offerDetails3";
        public static readonly string PROD_CHAR_DETAILS_4 = "offerDetails4";
        public static readonly string PROD_CHAR_DETAILS_5 = "offerDetails5";
        public static readonly string PROD_CHAR_DETAILS_6 = "offerDetails6";

        public static readonly string PROD_CHAR_TEXT_1 = "linkText1";
        public static readonly string PROD_CHAR_LINK_1 = "link1";
        public static readonly string PROD_CHAR_TEXT_2 = "linkText2";
        public static readonly string PROD_CHAR_LINK_2 = "link2";
        public static readonly string PROD_CHAR_TEXT_3 = "linkText3";
        public static readonly string PROD_CHAR_LINK_3 = "link3";
        public static readonly string PROD_CHAR_TEXT_4 = "linkText4";
        public static readonly string PROD_CHAR_LINK_4 = "link4";

        public static readonly string PROD_CHAR_IS_VOUCHER = "isVoucher";
        public static readonly string PROD_CHAR_IS_ORANGE = "isOrange";
        public static readonly string PROD_CHAR_PRIORITY = "priority";
        public static readonly string PROD_CHAR_GEOLOCATION = "geolocation";

        public static readonly string BANNER_TYPE_URL = "URL";
        public static readonly string BANNER_TYPE_BASE64 = "BASE64";
        public static readonly string PROD_GROUPED_KEY = "hiddenKey";

        public static readonly string PROD_CHAR_TEL = "tel";
        public static readonly string PROD_CHAR_EMAIL = "email";
        public static readonly string PROD_CHAR_FALSE = "false";
        public static readonly string PROD_CHAR_TRUE = "true";

        /// <summary>
        /// PartnerList and OrangeList each cache their own list, so both read the same
        /// partnerOfferList independently.
        /// </summary>
        private List<AppObjectOfferProduct> _partnerList;
        public List<AppObjectOfferProduct> PartnerList
        {
            get
            {
                if(partnerOfferList != null)
                {
                    if (_partnerList == null)
                    {
                        var tmpList = new List<AppObjectOfferProduct>();
                        foreach (var apiOdePartnerOfferList in partnerOfferList)
                        {
                            try {

                                // Find returns null when there is no isOrange entry. Reading .v
                                // then throws, the catch logs it, and the product ends up in
                                // neither PartnerList nor OrangeList. A null product or prodChar
                                // takes the same path.
                                var prodChar = apiOdePartnerOfferList.product.prodChar.Find(x => x.n == PROD_CHAR_IS_ORANGE);
                                // The comparison is ordinal and case-sensitive, so only a value
                                // whose string form is exactly "false" qualifies.
                                if (prodChar.v.ToString() == PROD_CHAR_FALSE)
                                {
                                    tmpList.Add(new AppObjectOfferProduct(apiOdePartnerOfferList.product));
                                }
                            }
                            catch (Exception e)
                            {
                                Log.e(null, "Exception while parsing ApiOdeRootObject to AppObjectOfferProduct", e);
                            }
                        }
                        tmpList = tmpList.OrderByDescending(x => x.mPriority).ToList();
                        _partnerList = tmpList;
                    }
                    return _partnerList;
                }
                return null;
            }
        }

        private List<AppObjectOfferProduct> _orangeList;
        public List<AppObjectOfferProduct> OrangeList
        {
            get
            {
                if (partnerOfferList != null)
                {
                    if (_orangeList == null)
                    {
                        var tmpList = new List<AppObjectOfferProduct>();
                        foreach (var apiOdePartnerOfferList in partnerOfferList)
                        {
                            try {

                                var prodChar = apiOdePartnerOfferList.product.prodChar.Find(x => x.n == PROD_CHAR_IS_ORANGE);
                                // Same as PartnerList but matches exactly "true". A product whose
                                // flag is any other value appears in neither list.
                                if (prodChar.v.ToString() == PROD_CHAR_TRUE)
                                {
                                    tmpList.Add(new AppObjectOfferProduct(apiOdePartnerOfferList.product));
                                }
                            }
                            catch (Exception e)
                            {
                                Log.e(null, "Exception while parsing ApiOdeRootObject to AppObjectOfferProduct", e);
                            }
                        }
                        tmpList = tmpList.OrderByDescending(x => x.mPriority).ToList();
                        _orangeList = tmpList;
                    }
                    return _orangeList;
                }
                return null;
            }
        }

        public override bool CanBeCached
        {
            get
            {
                // Caching is allowed only when no Description was returned and no assents are
                // required. An empty assentList counts the same as a missing one.
                return string.IsNullOrEmpty(Description) && (assentList == null || assentList.Count == 0);
            }
        }

        /// <summary>
        /// Searches the raw partnerOfferList rather than the cached lists, so the isOrange filter
        /// does not apply and any offer id can be returned. The first product with a matching id
        /// wins. Each call builds a new AppObjectOfferProduct, and exceptions from that constructor
        /// are not caught here. It returns null when the list is missing or nothing matches.
        /// </summary>
        public AppObjectOfferProduct GetOfferById(int offerId)
        {
            if(partnerOfferList != null)
            {
                var partnerListRecord = partnerOfferList.FirstOrDefault(p => p.product.id == offerId);
                if(partnerListRecord != null)
                {
                    return new AppObjectOfferProduct(partnerListRecord.product);
                }
            }
            return null;
        }
    }


    public class AppObjectOfferVoucher : DataBaseBaseObject
    {
        /// <summary>
        /// Leaves every property at its default, so EndDate is DateTime.MinValue and StartDate is
        /// null.
        /// </summary>
        public AppObjectOfferVoucher() { }
        public AppObjectOfferVoucher(ApiOdeVoucherValue apiOdeVoucherValue, ApiOdeValidFor validFor, int voucherId) 
        {
            // Without validFor, both dates keep their defaults while the value, type and id are
            // still copied.
            if(validFor != null)
            {
                // eDT must match "yyyy-MM-dd HH:mm:ss" exactly, with a four-digit year, a 24-hour
                // clock and a space separator. Any other form throws FormatException, and null
                // throws ArgumentNullException. VouchersList catches either one and drops that
                // voucher.
                EndDate = DateTime.ParseExact(validFor.eDT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                // The start time is optional: a blank sDT leaves StartDate null, while eDT is
                // required whenever validFor is present.
                if (!string.IsNullOrWhiteSpace(validFor.sDT))
                {
                    StartDate = DateTime.ParseExact(validFor.sDT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }

            VoucherValue = apiOdeVoucherValue.VoucherValue;
            VoucherPresantationType = apiOdeVoucherValue.VoucherPresentationType;

            // This is the parent ApiOdeVoucher id, not an id of the individual value.
            VoucherId = voucherId;
        }

        public int VoucherId { get; set; }

        /// <summary>
        /// The local offer id, account and SZOIdentifier are never set by either constructor, so
        /// they stay at their defaults until assigned afterwards.
        /// </summary>
        public int OfferLocalId { get; set; }
        public string AccountId { get; set; }
        public string SZOIdentifier { get; set; }
        public string VoucherPresantationType { get; set; }
        public string VoucherValue { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
