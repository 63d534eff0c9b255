// Jobs 5-7 against stubs/Server: e-mail login routed by the server's verify answer, registration of a
// self-care account (number, SMS, form with the login checker, create) and the four-step password reset.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;
using QuareLix.Controls;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.UserLayer;
using QuareLix.View;
using QuareLix.View.Sys;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.System.MOPages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class RegistrationTests
    {
        /// <summary>The login-type page of a fresh start (no stored accounts), (Host.Reset leaves no popup open).</summary>
        private static async Task<MOLoginTypePageViewModel> LoginType()
        {
            await Host.Reset();
            // A fresh start with no stored account must land on the login-type page; any other
            // page makes the cast null and fails here.
            return (MOLoginTypePageViewModel)(await Host.Start() as MOLoginTypePage).BindingContext;
        }

        /// <summary>The popup's text, closed with its button as the user does.</summary>
        private static async Task<string> Ok()
        {
            var text = await Host.Popup();
            var popup = await Host.OnMain(() => Task.FromResult(PopupNavigation.Instance.PopupStack.Last()));
            // Closes the popup with its own button, then waits until it has left the stack so the
            // next tap reaches the page.
            await Host.Tap(((BaseViewModel)popup.BindingContext).LeftButtonClicked);
            while (await Host.OnMain(() => Task.FromResult(PopupNavigation.Instance.PopupStack.Contains(popup)))) await Task.Delay(50);
            return text;
        }

        // The registration page's view model is internal to the app: its bound properties are read and set by name.
        private static T Get<T>(Page page, string name) => (T)page.BindingContext.GetType().GetProperty(name).GetValue(page.BindingContext);
        private static Task Set(Page page, string name, object value) => Host.OnMain(() => page.BindingContext.GetType().GetProperty(name).SetValue(page.BindingContext, value));

        /// <summary>Logs in with an e-mail on the login page, then gives the customer number the e-mail page asks for.</summary>
        private static async Task ByMail(string number)
        {
            await Host.Tap((await LoginType()).LoginOptionCmd);
            var login = (MOLoginPageViewModel)(await Host.Until<MOLoginPage>(p => ((MOLoginPageViewModel)p.BindingContext).bIsInsertLogin)).BindingContext;
            await Host.OnMain(() => login.bLoginText = "customer@example.com");
            await Host.Tap(login.FullLoginUserComfirmCmd);
            var mail = (LoginByMailPageViewModel)(await Host.Until<LoginByMailPage>()).BindingContext;
            await Host.OnMain(() => mail.NumberToRegister = number);
            await Host.Tap(mail.Next);
        }

        /// <summary>The password reminder from the login page's link, once its first step is shown.</summary>
        private static async Task<RemindPasswordPageViewModel> Remind()
        {
            await Host.Tap((await LoginType()).LoginOptionCmd);
            await Host.Tap(((MOLoginPageViewModel)(await Host.Until<MOLoginPage>()).BindingContext).bShowPasswordRemindPageCommand);
            return (RemindPasswordPageViewModel)(await Host.Until<RemindPasswordPage>(p =>
                ((RemindPasswordPageViewModel)p.BindingContext).RPStepTitleText == Str.vRemindPageStep1.Value())).BindingContext;
        }

        [Fact]
        public async Task EmailLogin_ServerVerify_UnregisteredToRegistration_RegisteredToReminder()
        {
            // Not a registered number: the server's verify answer sends the app to registration at
            // its SMS step, with the resend button hidden.
            await ByMail("1000500060");
            var registration = await Host.Until<MORegistrationPage>(p => Get<bool>(p, "IsSMSTileVisibility"));
            Assert.Equal(Str.vRVPRegistrationAuthBoxTitleFix.Value(), Get<string>(registration, "RegistrationAuthBoxTitleText"));
            Assert.False(await Host.OnMain(() => Task.FromResult(registration.FindByName<MOButton>("vRVPSendAgainButton").IsVisible)));

            // A registered number goes to the reminder's second step, offering SMS and e-mail but
            // no PIN.
            await ByMail("601000001");
            var remind = (RemindPasswordPageViewModel)(await Host.Until<RemindPasswordPage>(p => ((RemindPasswordPageViewModel)p.BindingContext).IsSecondStepVisible)).BindingContext;
            Assert.True(remind.SmsButtonVisible && remind.EmailButtonVisible && !remind.PinButtonVisible);
        }

        [Fact]
        public async Task Registration_NumberSmsAndForm_TakenLoginGetsSuggestions_NewLoginLogsIn()
        {
            await Host.Tap((await LoginType()).ShowRegistrationPageCommand);
            // The suggestion list is set once the page has loaded, so its properties can be read.
            var page = await Host.Until<MORegistrationPage>(p => Get<List<string>>(p, "LoginSuggestions") != null);
            // The same command moves both the number step and the SMS-code step forward.
            var next = Get<ICommand>(page, "NextVeryficationButtonCommand");
            await Set(page, "RegistrationNumberBoxText", "605000005");
            await Host.Tap(next);
            // The confirmation shows the number with the 48 prefix: "605000005" becomes
            // "48605000005".
            Assert.Contains("48605000005", await Ok());
            await Host.Until<MORegistrationPage>(p => Get<bool>(p, "IsSMSTileVisibility"));
            await Set(page, "RegistrationAuthBoxText", "555555");
            await Host.Tap(next);
            await Host.Until<MORegistrationPage>(p => Get<bool>(p, "IsRegistrationTileVisibility"));

            var form = await Host.OnMain(() => Task.FromResult(page.FindByName<MORelativeLayout>("vRVPRegistrationContent").Children.ToList()));
            var values = new Dictionary<string, string> { ["login"] = "anna.kowalska", ["email"] = "karol.mazur@example.com", ["password"] = "Rejestr123", ["repeatPassword"] = "Rejestr123" };
            await Host.OnMain(() =>
            {
                // Each input is filled by its field's mApiId. A field with an id outside this
                // dictionary throws KeyNotFoundException.
                foreach (var input in form.OfType<MOTextInput>()) input.Text = values[((RegistrationFields)input.BindingContext).mApiId];
                // Every consent switch is turned on.
                foreach (var assent in form.OfType<StackLayout>().SelectMany(l => l.Children.OfType<MOSwitchCard>())) assent.Toggled = true;
            });
            // The create button is the form's last button.
            var create = form.OfType<MOButton>().Last().Command;
            await Host.Tap(create);
            await Host.Until<MORegistrationPage>(p => Get<bool>(p, "IsLoginErrorVisibility"));
            Assert.Equal(Str.LoginErrorExists.Value(), Get<string>(page, "LoginErrorText"));
            var suggestion = Get<List<string>>(page, "LoginSuggestions").First();
            // A taken login is answered with suggestions; the first one is the login with "1"
            // appended.
            Assert.Equal("anna.kowalska1", suggestion);

            // The first text input is the login field.
            await Host.OnMain(() => form.OfType<MOTextInput>().First().Text = suggestion);
            await Host.Tap(create);
            await Host.Until<MORegistrationPage>(p => Get<bool>(p, "IsSuccsesTileVisibility"));
            await Host.Tap(Get<ICommand>(page, "LoginCommand"));
            // After success the login page opens with the new login already filled in.
            var login = (MOLoginPageViewModel)(await Host.Until<MOLoginPage>(p => ((MOLoginPageViewModel)p.BindingContext).bLoginText == suggestion)).BindingContext;
            var cred = await UserAuthentication.GetUserApiCredential(login.bLoginText, "Rejestr123");
            // The new login's token must lead to the server's unregistered-mobile account. A
            // missing token or session yields null and fails the check.
            Assert.Equal("unregistered-mobile", (string)Host.Server.State.Session(cred.mAccessTokens?.mAccessToken)?["account"]);
        }

        [Fact]
        public async Task PasswordReset_IdentifySmsCodeNewPassword_ThenTheNewPasswordLogsIn()
        {
            var account = Host.Server.State.Account("debtor");
            // Kept and written back in the finally block, so the changed password does not outlast
            // this test even when an assertion fails.
            var old = (string)account["password"];
            try
            {
                var vm = await Remind();
                await Host.OnMain(() => vm.RemindPTileNumberBoxText = "tomasz.lis");
                await Host.Tap(vm.RemindPTileButtonCommand);
                await Host.Until<RemindPasswordPage>(p => vm.IsSecondStepVisible && vm.SmsButtonVisible);
                await Host.Tap(vm.SmsTileButtonCommand);
                await Host.Until<RemindPasswordPage>(p => vm.IsThirdStepVisible);
                // The code the app must accept is the one the server holds for this account.
                await Host.OnMain(() => vm.ThirdStepCodeText = (string)account["smsCode"]);
                await Host.Tap(vm.CheckCodeTileButtonCommand);
                await Host.Until<RemindPasswordPage>(p => vm.IsFourthStepVisible);
                await Host.OnMain(() => { vm.FourthStepPasswordText = "Nowe12345"; vm.FourthStepRepeatedPasswordText = "Nowe12345"; });
                await Host.Tap(vm.FourthStepButtonCommand);
                await Host.Until<RemindPasswordPage>(p => vm.SuccessStepVisible);
                await Host.Tap(vm.LoginButtonCommand);
                await Host.Until<MOLoginPage>();

                Assert.Equal(AuthorizationResult.OK, (await UserAuthentication.GetUserApiCredential("tomasz.lis", "Nowe12345")).mResult);
                // After the reset the old password must be refused.
                Assert.Equal(AuthorizationResult.BAD_LOGIN_PASSWORD, (await UserAuthentication.GetUserApiCredential("tomasz.lis", old)).mResult);
            }
            finally { account["password"] = old; }
        }

        [Fact]
        public async Task PasswordReset_EmptyNumber_ShowsTheAppsMessage()
        {
            var vm = await Remind();
            // Tapped with the number box left empty.
            await Host.Tap(vm.RemindPTileButtonCommand);
            Assert.Equal(Str.RPPEmptyField.Value(), await Ok());
        }
    }
}
