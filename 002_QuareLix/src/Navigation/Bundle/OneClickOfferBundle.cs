/*
 * Collects the offer tile and the details of each one-click offer section. The empty constructor
 * sets nothing, so every member is null or false until it is assigned through the public setters.
 */
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;

namespace QuareLix.Navigation.Bundle
{
    public class OneClickOfferBundle : NavigationBundle
    {
        public OfferTile Offer { get; set; }

        public OneClickOfferDetails TariffDetails { get; set; }

        public OneClickOfferDetails InternetDetails { get; set; }

        public OneClickOfferDetails DeviceDetails { get; set; }

        public OneClickOfferDetails RouterDetails { get; set; }

        public OneClickOfferDetails SummaryDetails { get; set; }

        public bool ShouldSetDeviceTab { get; set; }

        public OneClickOfferBundle()
        {
        }
    }
}
