/*
 * Request and response models for the HoD JSON calls. Every request type inherits the app version,
 * account and product fields from HoDMainPostJson, and the offer request adds related services and
 * a customer id. Each response type derives from ApiBaseJsonObject and reports CanBeCached as
 * false. HoDOffer keeps an "UNKNOWN" technology value from ever being stored.
 */
using System.Collections.Generic;

namespace QuareLix.DataModel.Api.ApiJson
{
    /// <summary>
    /// Main HoD POST Object
    /// </summary>
    public class HoDMainPostJson
    {
        public string appVersion { get; set; }
        public string accountId { get; set; }
        public string productNumber { get; set; }
        public string productId { get; set; }
    }

    /// <summary>
    /// Adds no fields, so a line status check sends exactly the four base request fields.
    /// </summary>
    public class CheckLineStatusPostJson : HoDMainPostJson
    {

    }

    public class TestServicePostJson : HoDMainPostJson
    {
        /// <summary>
        /// With NullValueHandling.Ignore, Json.NET leaves productType out of the serialized body
        /// when it is null, so the request then carries only the base fields.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string productType { get; set; }
    }

    /// <summary>
    /// Main response Object HoD Json
    /// </summary>
    public class HoDMainResponseJson : ApiBaseJsonObject
    {
        public ResultStatus status { get; set; }
        public string message { get; set; }
        public string customerId { get; set; }
        public string accountId { get; set; }

        /// <summary>
        /// Returns false unconditionally, and the subclasses below inherit this unchanged.
        /// </summary>
        public override bool CanBeCached
        {
            get
            {
                return false;
            }
        }
    }

    public class CheckLineStatusResponseJson : HoDMainResponseJson
    {
        public string debugId { get; set; }
        public bool lineStatusOk { get; set; }
        public int[] lineStatusError { get; set; }
        public string lineStatusDesc { get; set; }
        public string lineStatusName { get; set; }
    }

    public class TestServiceResponseJson : HoDMainResponseJson
    {
        public string debugId { get; set; }
        public int testResultId { get; set; }
        public int testResultType { get; set; }
        public string testResultDesc { get; set; }
        public string testResultName { get; set; }
        public List<TestServiceResultAssetsResponseJson> testResultAssets { get; set; }
    }

    public class TestServiceResultAssetsResponseJson
    {
        public string testAssetName { get; set; }
        public string testAssetPicUrl { get; set; }
        public string testAssetDesc { get; set; }
    }

    /// <summary>
    /// HoDOfferPostJson - POST Object
    /// </summary>
    public class HoDOfferPostJson : HoDMainPostJson
    {
        /// <summary>
        /// Sent beside the inherited product fields; the customer id here is separate from the one
        /// the response base class returns.
        /// </summary>
        public List<string> relatedServices { get; set; }
        public string customerId { get; set; }
    }

    /// <summary>
    /// HoDOfferResponseJson - Response Object
    /// </summary>
    public class HoDOfferResponseJson : ApiBaseJsonObject
    {
        public ResultStatus status { get; set; }
        public HoDOffer offers { get; set; }
        public string message { get; set; }
        public string debugId { get; set; }

        public override bool CanBeCached
        {
            get
            {
                return false;
            }
        }
    }
    public class HoDOffer
    {
        private string _offerTechnology;

        public string offerTitle { get; set; }
        public string offerDesc { get; set; }
        /// <summary>
        /// Storage is kept in _offerTechnology so that the setter can filter what gets stored.
        /// </summary>
        public string offerTechnology
        {
            get { return _offerTechnology; }
            set
            {
                // ToUpper makes the match case-insensitive, so "unknown" and "Unknown" are both
                // dropped and the previous value, or null if none was set, stays in place. A null
                // value skips the check and is stored.
                if (value != null && value.ToUpper().Equals("UNKNOWN"))
                {
                    return;
                }
                else
                {
                    _offerTechnology = value;
                }
            }
        }
    }
}
