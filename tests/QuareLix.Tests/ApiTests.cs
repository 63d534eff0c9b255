// The XML API through the app's own ApiInterface and UserManager (from the app's container) against stubs/Server.
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using Xunit;

namespace QuareLix.Tests
{
    public class ApiTests
    {
        [Fact]
        public async Task LoggedInUser_GetsItsTypeAndContract_SignedWithItsToken()
        {
            await Host.Started;
            var users = Ioc.Resolve<IUserManager>();
            var api = Ioc.Resolve<IApiInterface>();
            var cred = await UserAuthentication.GetUserApiCredential("anna.kowalska", "Abonament1");

            var user = await Host.OnMain(() => users.ResolveAndSaveNewUser(cred, false, LoginType.LOGIN_PASSWORD));
            Assert.Equal(UserType.MOBILE, user.mUserType);
            Assert.Equal("T-1001", user.mTechId);

            var contract = (GetContractData)await Host.OnMain(() => api.GetData(new GetContractData("48601000001")));
            Assert.Equal(0, contract.ApiDataError.ErrorCode);
            Assert.Equal("Abonament 4G 59,99 zł", contract.TraiffPlanName);
        }

        [Fact]
        public async Task TokenTheServerNoLongerKnows_Gives403_TheAppsLogoutSignal()
        {
            await Host.Started;
            var users = Ioc.Resolve<IUserManager>();
            var cred = await UserAuthentication.GetUserApiCredential("piotr.nowak", "Karta12345");
            await Host.OnMain(() => users.ResolveAndSaveNewUser(cred, false, LoginType.LOGIN_PASSWORD));
            lock (Host.Server.State.Lock)
                ((Newtonsoft.Json.Linq.JObject)Host.Server.State.Doc["sessions"]).Remove(cred.mAccessTokens.mAccessToken);

            var contract = await Host.OnMain(() => Ioc.Resolve<IApiInterface>().GetData(new GetContractData("48602000002")));
            Assert.Equal(-403, contract.ApiDataError.ErrorCode);
        }
    }
}
