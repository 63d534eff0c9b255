/*
 * Passes one OrderDetails object from the Fix API objects to the target page; it cannot be
 * reassigned afterwards.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class OrderDetailsBundle : NavigationBundle
    {
        public OrderDetails OrderDetails { get; private set; }

        public OrderDetailsBundle(OrderDetails orderDetails)
        {
            OrderDetails = orderDetails;
        }
    }
}
