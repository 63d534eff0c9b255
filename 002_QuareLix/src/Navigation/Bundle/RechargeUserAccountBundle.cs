/*
 * Passes a header, content text, a flag controlling whether a service button may be shown, and the
 * related product to the target page. All four are set once in the constructor and are read-only
 * afterwards.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class RechargeUserAccountBundle : NavigationBundle
    {
        public string Header { get; private set; }

        public string Content { get; private set; }

        public bool CanDisplayServiceButton { get; private set; }

        public GetProductData.Product Product { get; private set; }

        public RechargeUserAccountBundle(string header, string content, bool canDisplayServiceButton, GetProductData.Product product)
        {
            Header = header;
            Content = content;
            CanDisplayServiceButton = canDisplayServiceButton;
            Product = product;
        }
    }
}
