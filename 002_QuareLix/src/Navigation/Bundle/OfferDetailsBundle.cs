/*
 * Identifies an offer either by id or by tile, one per constructor; the other member stays 0 or
 * null, so receivers must check which was given.
 */
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;

namespace QuareLix.Navigation.Bundle
{
    public class OfferDetailsBundle : NavigationBundle
    {
        public int OfferId { get; set; }
        public OfferTile Offer { get; set; }

        public OfferDetailsBundle(int offerId)
        {
            OfferId = offerId;
        }

        public OfferDetailsBundle(OfferTile offer)
        {
            Offer = offer;
        }
    }
}
