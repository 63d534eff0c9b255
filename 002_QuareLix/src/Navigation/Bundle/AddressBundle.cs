/*
 * Passes one address object to the target page; the reference is stored as given and cannot be
 * reassigned afterwards.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class AddressBundle : NavigationBundle
    {
        public address Address { get; private set; }

        public AddressBundle(address address)
        {
            Address = address;
        }
    }
}
