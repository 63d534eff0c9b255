// The ways of logging in (jobs 2-4) through DataModel/UserLayer/UserAuthentication against stubs/Server.
using System.Threading.Tasks;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using Xunit;

namespace QuareLix.Tests
{
    public class LoginTests
    {
        private static string AccountOf(UserApiCredential cred) =>
            (string)Host.Server.State.Session(cred.mAccessTokens?.mAccessToken)?["account"];

        [Fact]
        public async Task LoginAndPassword_GivesTheAccountsToken_WrongPassword_GivesTheAppsMessage()
        {
            await Host.Started;
            var ok = await UserAuthentication.GetUserApiCredential("anna.kowalska", "Abonament1");
            Assert.Equal(AuthorizationResult.OK, ok.mResult);
            Assert.Equal("postpaid", AccountOf(ok));

            var wrong = await UserAuthentication.GetUserApiCredential("anna.kowalska", "Abonament2");
            Assert.Equal(AuthorizationResult.BAD_LOGIN_PASSWORD, wrong.mResult);
            Assert.Equal(Str.vLPWrongUserOrPass.Value(), wrong.mInternalErrorDesc);
            Assert.Null(wrong.mAccessTokens);
        }

        [Fact]
        public async Task AutoLogin_OverTheMobileNetwork_LogsInTheNetworksLine()
        {
            await Host.Started;
            var cred = await UserAuthentication.GetUserApiCredential();
            Assert.Equal(AuthorizationResult.OK, cred.mResult);
            Assert.Equal("prepaid", AccountOf(cred));
        }

        [Fact]
        public async Task UnrecognisedLine_FallsBackToSmsCode_WrongCodeRefused_RightCodeLogsIn()
        {
            await Host.Started;
            var settings = Host.Server.State.Settings;
            var network = settings["networkMsisdn"];
            settings["networkMsisdn"] = "";
            UserApiCredential cred;
            try { cred = await UserAuthentication.GetUserApiCredential(); }
            finally { settings["networkMsisdn"] = network; }
            Assert.Equal(AuthorizationResult.NET_AUTH_SMS, cred.mResult);

            cred = await UserAuthentication.SendAuthSms("601000001", cred);
            Assert.Equal(AuthorizationResult.OK, cred.mResult);
            cred = await UserAuthentication.SmsAuth("000000", cred);
            Assert.Equal(AuthorizationResult.WRONG_SMS_TOKEN, cred.mResult);
            cred = await UserAuthentication.SmsAuth("111111", cred);
            Assert.Equal(AuthorizationResult.OK, cred.mResult);

            cred = await UserAuthentication.GetUserApiCredential(cred);
            Assert.Equal(AuthorizationResult.OK, cred.mResult);
            Assert.Equal("postpaid", AccountOf(cred));
        }
    }
}
