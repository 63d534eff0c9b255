/*
 * JSON models for one-click offer details. OneClickOfferDetails holds up to five titled groups of
 * elements, mapped from "title"/"elements" through "title4"/"elements4".
 * OneClickOfferSummaryDetails pairs a device set with a summary set of those details.
 * OneClickOfferParameters carries a title, an offer id and a tel id. Both FromString methods run
 * the text through StripHtmlTags and then Newtonsoft.Json.
 */
using QuareLix.Utils;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuareLix.Model.Tiles {
    public class OneClickOfferDetails {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("elements")]
        public List<OneClickOfferDetailsElement> Elements { get; set; }

        [JsonProperty("title1")]
        public string Title1 { get; set; }

        [JsonProperty("elements1")]
        public List<OneClickOfferDetailsElement> Elements1 { get; set; }

        [JsonProperty("title2")]
        public string Title2 { get; set; }

        [JsonProperty("elements2")]
        public List<OneClickOfferDetailsElement> Elements2 { get; set; }

        [JsonProperty("title3")]
        public string Title3 { get; set; }

        [JsonProperty("elements3")]
        public List<OneClickOfferDetailsElement> Elements3 { get; set; }

        [JsonProperty("title4")]
        public string Title4 { get; set; }

        [JsonProperty("elements4")]
        public List<OneClickOfferDetailsElement> Elements4 { get; set; }


        /// <summary>
        /// Returns null for null, empty or whitespace-only input. Keys missing from the JSON leave
        /// the matching title or list null rather than empty.
        /// </summary>
        public static OneClickOfferDetails FromString(string offerDetailsString) {

            if(string.IsNullOrWhiteSpace(offerDetailsString)) {
                return null;
            }

            // HTML tags are stripped and &nbsp; is replaced before parsing, so markup in the
            // source text never reaches the properties. Malformed JSON still throws from
            // JsonConvert.
            return JsonConvert.DeserializeObject<OneClickOfferDetails>(offerDetailsString.StripHtmlTags().Replace("&nbsp;", " "));
        }
    }


    public class OneClickOfferSummaryDetails {

        public OneClickOfferDetails Device { get; set; }

        public OneClickOfferDetails Summary { get; set; }
    }


    public class OneClickOfferParameters {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("offerID")]
        public string OfferId { get; set; }

        [JsonProperty("telID")]
        public string TelId { get; set; }


        /// <summary>
        /// Unlike OneClickOfferDetails.FromString, this does not replace &amp;nbsp; before parsing.
        /// Whitespace-only input returns null, and malformed JSON throws.
        /// </summary>
        public static OneClickOfferParameters FromString(string offerDetailsString) {

            if (string.IsNullOrWhiteSpace(offerDetailsString)) {
                return null;
            }

            return JsonConvert.DeserializeObject<OneClickOfferParameters>(offerDetailsString.StripHtmlTags());
        }
    }
}
