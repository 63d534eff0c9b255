/*
 * Holds the customer attributes sent to analytics and gives them two output shapes: JSON through
 * the Newtonsoft attributes, and a flat string dictionary from ToDictionary. Both shapes use the
 * same key names. The two keys kept as constants are shared by the attribute and the dictionary
 * code, so they cannot drift apart. The JSON form drops only the properties marked to ignore
 * nulls, while the dictionary also drops empty strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuareLix.Model.Analytics
{
    /// <summary>
    /// Class representing customer data in order by send to analytics
    /// </summary>
    public class AnalyticsUserInfo
    {
        public const string MSISDN_ACTIVE = "msisdn_active";
        public const string ID_SERVICE = "id_service";
        /// <summary>
        /// Customer account login type
        /// </summary>
        [JsonProperty("client_login")]
        public string LoginType { get; set; }

        [JsonProperty("client_market")]
        public string Market { get; set; }

        [JsonProperty("client_type_mobile", NullValueHandling = NullValueHandling.Ignore)]
        public string SegmentMobile { get; set; }

        [JsonProperty("client_type_fix", NullValueHandling = NullValueHandling.Ignore)]
        public string SegmentFix { get; set; }

        [JsonProperty("client_mobile_tariff", NullValueHandling = NullValueHandling.Ignore)]
        public string PlanNameMobile { get; set; }

        [JsonProperty("client_fix_tariff", NullValueHandling = NullValueHandling.Ignore)]
        public string PlanNameFix { get; set; }

        [JsonProperty("tech_id", NullValueHandling = NullValueHandling.Ignore)]
        public string TechId { get; set; }

        [JsonProperty("is_magnum")]
        public bool IsMagnum { get; set; }

        [JsonProperty(MSISDN_ACTIVE)]
        public string MSISDN { get; set; }

        [JsonProperty(ID_SERVICE)]
        public string IdService { get; set; }

        /// <summary>
        /// Builds the flat form by adding each string property only when it is neither null nor
        /// empty, so an absent attribute produces no key at all; tech_id and is_magnum are the two
        /// keys always present.
        /// </summary>
        public Dictionary<string, string> ToDictionary()
        {
            var dictionary = new Dictionary<string,string>();
            if (!string.IsNullOrEmpty(SegmentMobile))
            {
                dictionary["client_type_mobile"] = SegmentMobile;
            }
            if (!string.IsNullOrEmpty(SegmentFix))
            {
                dictionary["client_type_fix"] = SegmentFix;
            }
            if (!string.IsNullOrEmpty(Market))
            {
                dictionary["client_market"] = Market;
            }
            if (!string.IsNullOrEmpty(PlanNameMobile))
            {
                dictionary["client_mobile_tariff"] = PlanNameMobile;
            }
            if (!string.IsNullOrEmpty(PlanNameFix))
            {
                dictionary["client_fix_tariff"] = PlanNameFix;
            }
            if (!string.IsNullOrEmpty(LoginType))
            {
                dictionary["client_login"] = LoginType;
            }
            if (!string.IsNullOrEmpty(MSISDN))
            {
                dictionary[MSISDN_ACTIVE] = MSISDN;
            }
            if (!string.IsNullOrEmpty(IdService))
            {
                dictionary[ID_SERVICE] = IdService;
            }
            // A null TechId is reported as "unknown"; an empty string passes through unchanged,
            // since ?? tests only for null.
            dictionary["tech_id"] = TechId ?? "unknown";
            // bool.ToString gives "True" or "False", and lowering yields "true" or "false", the
            // same spelling as a JSON boolean.
            dictionary["is_magnum"] = IsMagnum.ToString().ToLower();

            return dictionary;
        }
    }
}
