/*
 * Passes an OfferType to the result page; the value remains settable after construction.
 */
using QuareLix.Enums;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class OneClickOfferResultBundle : NavigationBundle
    {
        public OfferType Type { get; set; }

        public OneClickOfferResultBundle(OfferType type)
        {
            Type = type;
        }
    }
}
