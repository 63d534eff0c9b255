/*
 * JSON shapes for login-name suggestions. One says whether a proposed login is acceptable, one
 * says whether it is available and lists alternatives, and a wrapper pairs the two.
 */
namespace QuareLix.DataModel.UserLayerHelpers
{
    public class ApiLoginSuggestionsAccept
    {
        public string status { get; set; }

        public string description { get; set; }

        /// <summary>
        /// Status is compared without regard to case; reading these properties throws when status
        /// is null.
        /// </summary>
        public bool IsValid => status.ToUpper().Equals("VALID");
        public bool IsToShort => status.ToUpper().Equals("TO_SHORT");
        public bool IsToLong => status.ToUpper().Equals("TO_LONG");
    }

    public class ApiLoginSuggestionsAvail
    {
        public string status { get; set; }

        public System.Collections.Generic.List<string> propositions { get; set; }

        public bool IsAvailable => status.ToUpper().Equals("AVAILABLE");
    }

    public class ApiLoginSuggestionsLogin
    {
        public ApiLoginSuggestionsAccept acceptable { get; set; }

        public ApiLoginSuggestionsAvail available { get; set; }
    }
}
