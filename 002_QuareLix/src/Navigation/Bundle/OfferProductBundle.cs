/*
 * Passes an offer product to the target page, along with a prospect-user flag that defaults to
 * false and, unlike the product, can be changed later.
 */
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class OfferProductBundle : NavigationBundle
    {
        public AppObjectOfferProduct OfferProduct { get; private set; }

        public bool IsProspectUser { get; set; }

        public OfferProductBundle(AppObjectOfferProduct offerProduct, bool isProspectUser = false)
        {
            OfferProduct = offerProduct;
            IsProspectUser = isProspectUser;
        }
    }
}
