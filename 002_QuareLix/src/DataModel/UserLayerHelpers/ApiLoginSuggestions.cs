/*
 * Holds the login part of a login suggestions payload.
 */
namespace QuareLix.DataModel.UserLayerHelpers
{
    public class ApiLoginSuggestions
    {
        public ApiLoginSuggestionsLogin login { get; set; }
    }
}
