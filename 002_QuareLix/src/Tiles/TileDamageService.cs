/*
 * Plain tile with a title, number and icon name, plus references to the customer auth, product,
 * fix product and user product data behind it.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.Tiles
{
    public class TileDamageService
    {
        public string Title { get; set; }
        public string Number { get; set; }

        public string ThemedIconSource { get; set; }

        public GetCustomerAuthData CustomerAuthData { get; set; }
        public GetProductData ProductData { get; set; }
        public FixFullProduct FixFullProductItem { get; set; }
        public UserProduct UserProductItem { get; set; }
    }
}
