/*
 * Passes an offer flag and an optional code; Code stays null when omitted.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class FabBundle : NavigationBundle
    {
        public bool IsOffer { get; set; }
        public string Code { get; set; }

        public FabBundle(bool isOffer, string code = null)
        {
            IsOffer = isOffer;
            Code = code;
        }
    }
}
