// Jobs 16, 17 and 20 against stubs/Server: the invoices opened from the menu (mobile; fixed-line and
// Magnum), their details, lines, PDF and bank-transfer data, and the switch to e-invoices.
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class InvoiceTests
    {
        private static JObject Account(string login) =>
            Host.Server.State.Doc["accounts"].OfType<JObject>().First(a => (string)a["login"] == login);

        /// <summary>An amount of the server's data as the app words it (on the main thread, in the phone's culture).</summary>
        private static string Money(JToken amount) =>
            Host.OnMain(() => Task.FromResult(Str.MiscCurrency.Value(decimal.Parse((string)amount, CultureInfo.InvariantCulture)))).Result;

        /// <summary>The account's start on the dashboard, then the menu entry tapped as the user does; the page once loaded.</summary>
        private static async Task<T> Open<T>(string login, string password, AppMenuItemId item) where T : Page
        {
            await Host.Reset();
            MOSetting.FirstRunInvoices.Save(false);
            Host.Server.Log = System.Console.WriteLine; //DBG
            await Host.LogIn(login, password);
            Assert.IsType<DashboardPage>(await Host.Start());
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == item));
            try { return await Host.Until<T>(p => (bool)p.BindingContext.GetType().GetProperty("IsContentVisible").GetValue(p.BindingContext)); }
            catch { var vm = (QuareLix.ViewModel.BaseViewModel)(await Host.Current()).BindingContext; System.Console.WriteLine($"DBG progress={vm.ProgressVisibility} error={vm.ErrorVisibility} auto={vm.AutoLogAccountTileVisibility}"); throw; }
        }

        /// <summary>The view model of the page of type T once the condition holds.</summary>
        private static async Task<TVm> Shown<T, TVm>(System.Func<TVm, bool> ready) where T : Page =>
            (TVm)(await Host.Until<T>(p => p.BindingContext is TVm vm && ready(vm))).BindingContext;

        [Fact]
        public async Task MobileInvoices_ListDetailsPdfBankTransferAndLines_ShowTheServersInvoice()
        {
            var mob = Account("anna.kowalska")["mob"];
            var unpaid = mob["getCoverPagesAPIOut"]["coverPage"].First(p => (string)p["isPaid"] == "no");
            var sdcard = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            foreach (var old in Directory.GetFiles(sdcard, "*.pdf")) File.Delete(old);

            var list = (InvoicesMobViewModel)(await Open<InvoicePage>("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices)).BindingContext;
            var entry = Assert.Single(list.InvoicesUnpaid);
            Assert.Equal((string)unpaid["number"], entry.Data.mNumber);
            Assert.Equal(Money(unpaid["openAmount"]), list.ValueEntries.First(v => v.Title == Str.PageInvoicesEntryRemaining.Value()).Value);

            await Host.Tap(entry.TapCommand);
            var details = await Shown<InvoiceDetailsPage, InvoicesMobDetailsViewModel>(vm => vm.Invoices.Count > 0);
            var invoice = unpaid["invoice"][0];
            Assert.Equal(Money(invoice["amount"]), details.Invoices[0].Value);

            // The PDF: confirmed in the app's popup, fetched with the session and stored through IStorageManager.
            await Host.Tap(details.DownloadPdfCommand);
            Assert.Equal(Str.InvoiceMobDocumentStart.Value(), await Host.Popup());
            await Host.Tap(details.RightButtonClicked);
            string pdf = null;
            while ((pdf = Directory.GetFiles(sdcard, "*.pdf").SingleOrDefault()) == null) await Task.Delay(50);
            var text = await File.ReadAllTextAsync(pdf);
            Assert.StartsWith("%PDF", text);
            Assert.Contains($"Faktura {unpaid["number"]}", text);
            Assert.Contains($"Do zaplaty: {unpaid["amount"]} zl", text);

            await Host.Tap(details.BankTransferCommand);
            var transfer = await Shown<InvoiceBankTransferInfoPageMobile, InvoicesMobBankTransferInfoViewModel>(vm => vm.SecondTileElements.Count > 0);
            Assert.Contains(transfer.SecondTileElements, t => t.Value == (string)mob["getCoverPagesAPIOut"]["paymentMethod"]["bankAccount"]);

            await Host.OnMain(() => App.NavigationService.PopAsync().ContinueWith(t => 0));
            await Host.Until<InvoiceDetailsPage>();
            await Host.Tap(details.Invoices[0].TapCommand);
            var lines = (JArray)mob["getInvoiceLinesAPIOut"][(string)invoice["invoiceId"]]["invoiceLine"];
            var shown = await Shown<InvoiceDetailLinesPageMobile, InvoicesMobDetailLinesViewModel>(vm => vm.SecondTileElements.Count == lines.Count);
            Assert.Equal(lines.Select(l => (string)l["description"]), shown.SecondTileElements.Select(t => t.TariffPlanName));
        }
    }
}
