/*
 * One detail row parsed from JSON, mapping the short keys L1, L2, P and P1 to the title, subtitle,
 * value and text-under properties.
 */
using Newtonsoft.Json;

namespace QuareLix.Model.Tiles {
    public class OneClickOfferDetailsElement {
        [JsonProperty("L1")]
        public string Title { get; set; }

        [JsonProperty("L2")]
        public string Subtitle { get; set; }

        [JsonProperty("P")]
        public string Value { get; set; }

        [JsonProperty("P1")]
        public string TextUnder { get; set; }
    }
}
