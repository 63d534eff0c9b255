/*
 * Passes one HoDOffer to the target page, fixed at construction.
 */
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class HoDOfferBundle : NavigationBundle
    {
        public HoDOffer Offer { get; private set; }

        public HoDOfferBundle(HoDOffer offer)
        {
            Offer = offer;
        }
    }
}
