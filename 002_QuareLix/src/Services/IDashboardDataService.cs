/*
 * Builds lists of ApiBaseObject requests for initial and data loading. Each takes a pendingErrors
 * list and an optional authInfo string. It also returns lock status asynchronously from
 * GetContractData.
 */
namespace QuareLix.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using QuareLix.DataModel.Api;
    using QuareLix.DataModel.Api.ApiAppObjects.Mob;

    public interface IDashboardDataService
    {
        List<ApiBaseObject> GetInitialRequests(List<ApiBaseObject> pendingErrors, string authInfo = null);

        List<ApiBaseObject> GetDataRequests(List<ApiBaseObject> pendingErrors, string authInfo = null);

        Task<GetLocksStatus> CheckLocks(GetContractData contractApi);
    }
}
