// Jobs 18, 19 and 22 through the pages' own view models as the app opens them: paying the unpaid
// invoice online (BLIK, bank transfer up to the payment page it opens in the browser, card with the
// saved card), the saved one-click card in the security settings, and the payment declaration that
// lifts a debt lock; against stubs/Server.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Payments;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Mob;
using QuareLix.View.Sys.MOPages;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.CommonModel.Payments;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System.MOPages;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class PaymentTests
    {
        [Fact]
        public async Task Blik_WrongCodeLengthIsRefused_SixDigitsPayTheInvoice_OnTheServerAndInTheApp()
        {
            await WithAccount("anna.kowalska", async () =>
            {
                await PayOnlineWith(PaymentMethodType.BLIK);
                var blik = (BlikPaymentCommonViewModel)(await Host.Until<BlikCommonPage>()).BindingContext;
                await Host.Until(() => blik.CodeContent);
                foreach (var digit in "12345") await Host.Tap(blik.KeyboardButtonCommand, digit - '0');
                await Host.Tap(blik.PaymentButtonCommand);
                Assert.Equal(Str.PAGE_BLIKCOMMON_INVALID_CODE.Value(), await Host.Popup());
                await Host.Answer();

                await Host.Tap(blik.KeyboardButtonCommand, 6);
                await Host.Tap(blik.PaymentButtonCommand);
                await Host.Until(() => blik.SuccessContent, 40);   // the app polls the status after 10 s
                Assert.Equal("yes", (string)Invoice("anna.kowalska")["isPaid"]);
                Assert.True(await Host.OnMain(() => Task.FromResult(AppInvoice().mIsPaid)));
            });
        }

        [Fact]
        public async Task BankTransfer_OpensTheServersPaymentPage_Card_WithTheSavedCard_PaysTheInvoice_AfterTheStatusPolling()
        {
            await WithAccount("anna.kowalska", async () =>
            {
                // the transfer: confirmed, the app opens the server's payment page in the browser, where the payment waits
                int opened;
                lock (Context.StartedActivities) opened = Context.StartedActivities.Count;
                await PayOnlineWith(PaymentMethodType.BANK_TRANSFER);
                Assert.Equal(Str.InvoicePaymentTransactionPopupTitle.Value(), await Host.Popup());
                await Host.Answer(Str.OK.Value());
                await Host.Until(() => { lock (Context.StartedActivities) return Context.StartedActivities.Count > opened; });
                Intent browser;
                lock (Context.StartedActivities) browser = Context.StartedActivities[opened];
                Assert.Equal(Intent.ActionView, browser.Action);
                var url = new Uri(browser.Data.ToString());
                Assert.Equal("/payment/card", url.AbsolutePath);
                var transfer = Host.Server.State.Doc["payments"][url.Query.Split('=')[1]];
                Assert.Equal(("PENDING", "FV/2001/01 FV/2001/02"), ((string)transfer["status"], string.Join(" ", transfer["invoices"])));
                await Host.Until<InvoicePage>();   // the payment page closes

                SaveCard("anna.kowalska");
                await PayOnlineWith(PaymentMethodType.CARD);
                var card = (CardPaymentCommonViewModel)(await Host.Until<CardCommonPage>()).BindingContext;
                await Host.Until(() => card.RememberCardContent);
                Assert.Equal("**** **** **** 4242", card.CardNumberText);

                await Host.Tap(card.PaymentButtonCommand);
                await Host.Until(() => card.SuccessContent, 30);
                Assert.Equal(("yes", "yes"), ((string)Invoice("anna.kowalska")["isPaid"], (string)Invoice("anna.kowalska", "FV/2001/02")["isPaid"]));
                Assert.True(await Host.OnMain(() => Task.FromResult(AppInvoice("FV/2001/02").mIsPaid)));
            }, anna =>
            {
                // the second invoice in the list is unpaid too
                var second = anna["mob"]["getCoverPagesAPIOut"]["coverPage"][1];
                (second["isPaid"], second["openAmount"], second["onlinePayment"]["onlinePaymentAvailable"]) = ("no", second["amount"], true);
            });
        }

        [Fact]
        public async Task SavedCard_ShownInTheSecuritySettings_IsDeactivatedOnTheServer()
        {
            await WithAccount("anna.kowalska", async () =>
            {
                SaveCard("anna.kowalska");
                await Host.OnMain(() => App.ShowMainScreen<MOMorePageSecurity>());
                var security = (MOMorePageSecurityViewModel)(await Host.Until<MOMorePageSecurity>()).BindingContext;
                await Host.Tap(security.CardSettingsCommand);
                var settings = (CardSettingsMobViewModel)(await Host.Until<CardSettingsPage>()).BindingContext;
                await Host.Until(() => settings.RememberCardContent);
                Assert.Equal("**** **** **** 4242", settings.CardNumberText);

                await Host.Tap(settings.DeactivateCardCommand);
                Assert.Equal(Str.PAGE_CARDCOMMON_DELETE_CARD_INFORMATION.Value(), await Host.Popup());
                await Host.Answer(Str.Yes.Value());
                await Host.Until(() => PopupText() == Str.PAGE_CARDCOMMON_DELETE_CARD_SUCCESS.Value());
                Assert.Null(Host.Server.State.FindAccount("anna.kowalska")["quickPay"]["cardData"]);
            });
        }

        [Fact]
        public async Task Debtor_PaymentDeclarationFromTheDebtTile_LiftsTheLockOnTheServer()
        {
            await WithAccount("tomasz.lis", async () =>
            {
                var dashboard = (DashboardViewModel)(await Host.Until<DashboardPage>()).BindingContext;
                SquareEntry tile = null;
                await Host.Until(() => (tile = dashboard.Tiles.FirstOrDefault(t => t.PopTap2Visible && t.PopTapCommand2 != null)) != null);
                await Host.Tap(tile.PopTapCommand2);
                var declaration = (LockServicesMobViewModel)(await Host.Until<LockServicesPageMobile>()).BindingContext;
                Assert.Equal(tile.TemplateTitle, declaration.SubTitleValue);

                await Host.Tap(declaration.UnlockDeclarationCmd);
                Assert.Equal(Str.MobileServicesLockDeclarationSuccess.Value(), await Host.Popup());
                Assert.False((bool)Host.Server.State.FindAccount("tomasz.lis")["mob"]["getLocksStatusAPIOut"]["lockExists"]);
            });
        }

        // Logs the account in (its server data changed first, where given) and starts the app on its
        // dashboard; the account's server data is put back afterwards, so the other tests still find
        // it unpaid/locked.
        private static async Task WithAccount(string login, Func<Task> test, Action<JObject> change = null)
        {
            var account = Host.Server.State.FindAccount(login);
            JObject saved;
            lock (Host.Server.State.Lock) { saved = (JObject)account.DeepClone(); change?.Invoke(account); }
            try
            {
                await Host.Reset();
                MOSetting.LastChosenPaymentWay.Save(string.Empty);
                await Host.LogIn(login, (string)account["password"]);
                await Host.Start();
                await test();
            }
            finally
            {
                lock (Host.Server.State.Lock)
                {
                    foreach (var p in account.Properties().ToList()) p.Remove();
                    foreach (var p in saved.Properties()) account[p.Name] = p.Value;
                    Host.Server.State.Save();
                }
            }
        }

        // The invoice list's "pay online", the method from the method list, then the terms accepted.
        private static async Task PayOnlineWith(PaymentMethodType method)
        {
            await Host.OnMain(() => App.ShowMainScreen<InvoicePage>());
            var invoices = (InvoicesMobViewModel)(await Host.Until<InvoicePage>()).BindingContext;
            await Host.Until(() => invoices.DisplayPayOnlineBtn);   // the list has the unpaid invoice
            await Host.Tap(invoices.PayAllOnlineCommand);
            var payment = (PaymentCommonViewModel)(await Host.Until<PaymentInvoicesCommonPage>()).BindingContext;
            await Host.Until(() => payment.LabeledPaymentData != null);
            await Host.Tap(payment.PaymentMethodDropDownCtx.FakeDropCommand);
            await Host.OnMain(() =>
            {
                var list = (PaymentListPopUp)PopupNavigation.Instance.PopupStack.Last();
                list.OnSelectCommand.Execute(PaymentMethodManager.GetAvailablePaymentMethods().First(m => m.Method == method));
            });
            await Host.Tap(payment.PaymentButtonCommand);
            if (method == PaymentMethodType.BANK_TRANSFER) return;   // the transfer asks no terms
            var terms = (PaymentRegulationsViewModel)(await Host.Until<PaymentRegulationsPage>()).BindingContext;
            await Host.Tap(terms.AcceptRegulationCommand);
            await Host.Tap(terms.PaymentButtonCommand);
        }

        // The card a card payment with "remember" leaves on the server.
        private static void SaveCard(string login)
        {
            lock (Host.Server.State.Lock)
                Host.Server.State.FindAccount(login)["quickPay"] = new JObject { ["cardData"] = new JObject { ["mask"] = "4242", ["issuer"] = "VISA" } };
        }

        private static JObject Invoice(string login, string number = "FV/2001/01") =>
            (JObject)Host.Server.State.FindAccount(login)["mob"]["getCoverPagesAPIOut"]["coverPage"].First(p => (string)p["number"] == number);

        // The invoice as the app holds it after the payment refreshed its cover pages.
        private static GetCoverPages.CoverPageDetail AppInvoice(string number = "FV/2001/01") =>
            ((GetCoverPages)Ioc.Resolve<IApiInterface>().LoadData(ApiDataTypes.M_GET_COVER_PAGES)).CoverPages.First(p => p.mNumber == number);

        private static string PopupText() =>
            (PopupNavigation.Instance.PopupStack.LastOrDefault() as MOPopUp)?.FindByName<Label>("PopUpBodyLabel").Text;

        // Taps the popup's button with this text (its only/left button when none is given).

    }
}
