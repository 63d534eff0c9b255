/*
 * Handles either a deeplink string or an MOProtocol value with a supplied INavigationService; only
 * the protocol overload takes an optional Alert.
 */
namespace QuareLix.Services
{
    using QuareLix.DataModel.Api.ApiAppObjects.Mob;
    using QuareLix.DataModel.Protocols;
    using QuareLix.Navigation;
    using System.Threading.Tasks;

    public interface IDeeplinksService
    {
        Task Handle(string deeplink, INavigationService navigationService);

        Task Handle(MOProtocol protocol, INavigationService navigationService, Alert alert = null);
    }
}
