/*
 * Carries one Alert to a page through its Prepare call; the alert is fixed once the bundle is
 * built.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;

namespace QuareLix.Navigation.Bundle
{
    public class AlertBundle : NavigationBundle
    {
        public Alert Alert { get; private set; }

        public AlertBundle(Alert alert)
        {
            Alert = alert;
        }
    }
}
