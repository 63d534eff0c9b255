// The ways of logging in (jobs 2-4) through the login pages' own view models as the app joins them:
// MOLoginTypePage (full or automatic option), MOLoginPage (login + password, or number + SMS code),
// SplashViewModel.StartAutoLogin, against stubs/Server.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using QuareLix.Controls;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.ViewModel.System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class LoginTests
    {
        [Fact]
        public async Task LoginAndPassword_RememberMeYes_ReachesTheDashboard_WithTheUserKept()
        {
            var login = await FullLoginPage();
            await EnterLoginAndPassword(login, "anna.kowalska", "Abonament1");
            // A login with a password asks whether the user should be kept.
            Assert.Equal(Str.PAGE_LOGIN_REMEMBER_QUESTION.Value(), await Host.Popup());
            await Host.Answer(Str.Yes.Value());

            await Host.Until<DashboardPage>();
            var user = await ActiveUser();
            Assert.Equal((string)Host.Server.State.FindAccount("anna.kowalska")["techId"], user.mTechId);
            Assert.Equal(LoginType.LOGIN_PASSWORD, user.mLoginType);
            Assert.False(user.mTemporrary);
        }

        [Fact]
        public async Task LoginAndPassword_RememberMeNo_TemporaryUser_IsLoggedOffAfterTheIdleTime()
        {
            var login = await FullLoginPage();
            await EnterLoginAndPassword(login, "piotr.nowak", "Karta12345");
            Assert.Equal(Str.PAGE_LOGIN_REMEMBER_QUESTION.Value(), await Host.Popup());
            await Host.Answer(Str.No.Value());
            await Host.Until<DashboardPage>();
            var user = await ActiveUser();
            Assert.Equal((string)Host.Server.State.FindAccount("piotr.nowak")["techId"], user.mTechId);
            Assert.True(user.mTemporrary);

            // the app's session timer finds the last activity older than the idle time
            await Host.OnMain(() =>
            {
                const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
                // Sets the last activity to the idle time plus one minute ago, so the check finds
                // it expired.
                typeof(App).GetField("_lastActivity", hidden).SetValue(null, DateTime.Now.AddMinutes(-GlobalSettings.NonRememberUserSessionTime - 1));
                // Runs the private check right away instead of waiting for the app's timer.
                typeof(App).GetMethod("NonRemeberUserSessionCheck", hidden).Invoke(null, null);
            });
            await Host.Until<MOLoginTypePage>();
            Assert.Equal(Str.vLPAutoLogOffTileContent.Value(), await Host.Popup());
            await Host.Answer();
            // The temporary user is removed, not only logged off.
            Assert.Equal(0, await Host.OnMain(() => Ioc.Resolve<IUserManager>().GetUserCount()));
        }

        [Fact]
        public async Task LoginAndPassword_WrongPassword_ShowsTheAppsMessage()
        {
            var login = await FullLoginPage();
            await Host.OnMain(() => login.bIsRememberMe = true);
            await EnterLoginAndPassword(login, "anna.kowalska", "Abonament2");
            // Waits for the error flag before reading the text, which the page fills in after the
            // server answers.
            await Host.Until(() => login.mIsErrorMessage);
            Assert.Equal(Str.vLPWrongUserOrPass.Value(), login.bErrorMessageText);
            Assert.IsType<MOLoginPage>(await Host.Current());
        }

        [Fact]
        public async Task AutoLogin_OverTheMobileNetwork_LogsInTheLineTheNetworkSees()
        {
            var type = await LoginTypePage(Option.Left);
            await Host.Tap(type.LoginOptionCmd);

            await Host.Until<DashboardPage>();
            var user = await ActiveUser();
            // The network's number is set in the server's settings. It picks the account that
            // automatic login gets.
            var line = Host.Server.State.FindAccount((string)Host.Server.State.Settings["networkMsisdn"]);
            Assert.Equal((string)line["techId"], user.mTechId);
            Assert.Equal(LoginType.AUTO, user.mLoginType);
            Assert.True(user.mTemporrary);   // the stand-in phone gives no SIM id
        }

        [Fact]
        public async Task AutoLogin_OnWifi_FallsBackToTheSmsCode_WhichLogsInTheNumbersAccount()
        {
            var sms = await SmsLoginPage();
            await EnterNumber(sms, "601000001");
            // The code is the one the server has for this number.
            await Host.OnMain(() => sms.bPasswordText = (string)Host.Server.State.FindAccount("601000001")["smsCode"]);
            await Host.Tap(sms.QuickLoginCodeComfirmCmd);

            await Host.Until<DashboardPage>();
            var user = await ActiveUser();
            Assert.Equal((string)Host.Server.State.FindAccount("601000001")["techId"], user.mTechId);
            Assert.Equal(LoginType.SMS, user.mLoginType);
            // The number is saved encrypted and must decrypt to the number that was typed.
            Assert.Equal("601000001", ((string)MOSetting.AutologinNumberSaved).DecryptString());
        }

        [Fact]
        public async Task SmsLogin_ShortNumberAndWrongCode_ShowTheAppsMessages()
        {
            var sms = await SmsLoginPage();
            // Five digits are refused before any code is asked for.
            await Host.OnMain(() => sms.bLoginText = "60100");
            await Host.Tap(sms.QuickLoginNumberComfirmCmd);
            Assert.Equal(Str.WrongMsisdnOnAl.Value(), sms.bErrorMessageText);

            await EnterNumber(sms, "601000001");
            await Host.OnMain(() => sms.bPasswordText = "000000");
            await Host.Tap(sms.QuickLoginCodeComfirmCmd);
            await Host.Until(() => sms.mIsErrorMessage);
            Assert.Equal(InputStatus.ValidationNegative, sms.IsStatusType);
            Assert.True(sms.bIsInsertSMSCode);   // still asks for the code
            Assert.IsType<MOLoginPage>(await Host.Current());
        }

        // The start screen with the switch on the full (Right) or automatic (Left) option.
        private static async Task<MOLoginTypePageViewModel> LoginTypePage(Option option)
        {
            await Host.Reset();
            var page = (MOLoginTypePage)await Host.Start();
            // The switch is a view control, so it is set on the main thread.
            await Host.OnMain(() => page.FindByName<SwitchWithImage>("xSwitch").SetOption(option));
            return (MOLoginTypePageViewModel)page.BindingContext;
        }

        private static async Task<MOLoginPageViewModel> FullLoginPage()
        {
            var type = await LoginTypePage(Option.Right);
            await Host.Tap(type.LoginOptionCmd);
            var vm = (MOLoginPageViewModel)(await Host.Until<MOLoginPage>()).BindingContext;
            await Host.Until(() => vm.bIsInsertLogin);   // the page has appeared and shows the login field
            return vm;
        }

        // The automatic option with the phone on Wi-Fi: the app sends the user to the SMS login.
        private static async Task<MOLoginPageViewModel> SmsLoginPage()
        {
            var type = await LoginTypePage(Option.Left);
            // Wi-Fi only for the tap. The finally sets mobile again, so other tests see the mobile
            // network even if the wait fails.
            Android.Net.NetworkInfo.Current = Android.Net.ConnectivityType.Wifi;
            MOLoginPageViewModel vm;
            try { await Host.Tap(type.LoginOptionCmd); vm = (MOLoginPageViewModel)(await Host.Until<MOLoginPage>()).BindingContext; }
            finally { Android.Net.NetworkInfo.Current = Android.Net.ConnectivityType.Mobile; }
            await Host.Until(() => vm.bIsInsertNumber);   // the page has appeared and shows the number field
            return vm;
        }

        private static async Task EnterLoginAndPassword(MOLoginPageViewModel vm, string login, string password)
        {
            await Host.OnMain(() => vm.bLoginText = login);
            await Host.Tap(vm.FullLoginUserComfirmCmd);
            await Host.OnMain(() => vm.bPasswordText = password);
            await Host.Tap(vm.FullLoginPassComfirmCmd);
        }

        // Types the number, asks for the code and waits until the page has sent it.
        private static async Task EnterNumber(MOLoginPageViewModel vm, string number)
        {
            await Host.OnMain(() => vm.bLoginText = number);
            await Host.Tap(vm.QuickLoginNumberComfirmCmd);
            // The code button turns usable only after the code request has gone out.
            await Host.Until(() => vm.QuickLoginCodeComfirmCmd.CanExecute(null));
        }

        // Taps the popup's button with this text (its only/left button when none is given).

        private static Task<User> ActiveUser() => Host.OnMain(() => Ioc.Resolve<IUserManager>().GetActiveUser());

    }
}
