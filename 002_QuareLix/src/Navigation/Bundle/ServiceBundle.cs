/*
 * Passes one service id to the target page, fixed at construction.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class ServiceBundle : NavigationBundle
    {
        public string ServiceId { get; private set; }

        public ServiceBundle(string serviceId)
        {
            ServiceId = serviceId;
        }
    }
}
