/*
 * Carries a Product to a page; Product is the nested type brought in by the using static import of
 * GetProductData.
 */
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetProductData;

namespace QuareLix.Navigation.Bundle
{
    public class ProductBundle : NavigationBundle
    {
        public Product Product { get; private set; }   

        public ProductBundle(Product product)
        {
            Product = product;
        }
    }
}
