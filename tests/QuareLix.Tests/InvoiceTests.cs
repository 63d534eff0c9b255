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
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Magnum;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    /// <summary>
    /// Each test opens the invoices from the menu as the user does and compares what the pages show
    /// with the account's JSON on the stub server, formatting amounts the way the app does.
    /// </summary>
    public class InvoiceTests
    {
        /// <summary>
        /// Finds the account by login in the server's document; First throws if none matches.
        /// </summary>
        private static JObject Account(string login) =>
            Host.Server.State.Doc["accounts"].OfType<JObject>().First(a => (string)a["login"] == login);

        /// <summary>An amount of the server's data as the app words it (on the main thread, in the phone's culture).</summary>
        private static string Money(JToken amount) => Currency(decimal.Parse((string)amount, CultureInfo.InvariantCulture));
        /// <summary>
        /// Money parses the server's string as an invariant decimal before formatting. For example,
        /// "123.40" becomes 123.40m, then goes through MiscCurrency on the main thread in the
        /// phone's culture; .Result blocks until that is done.
        /// </summary>
        private static string Currency(object amount) => Host.OnMain(() => Task.FromResult(Str.MiscCurrency.Value(amount))).Result;

        /// <summary>The account's start on the dashboard, then the menu entry tapped as the user does; the page once loaded.</summary>
        private static async Task<T> Open<T>(string login, string password, AppMenuItemId item) where T : Page
        {
            await Host.Reset();
            await Host.LogIn(login, password);
            Assert.IsType<DashboardPage>(await Host.Start());
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == item));
            // The wait ends only when the page's view model reports IsContentVisible.
            return await Host.Until<T>(Loaded);
        }

        /// <summary>
        /// Reads IsContentVisible by reflection, so it works for any view model with that bool
        /// property.
        /// </summary>
        private static bool Loaded(Page p) => (bool)p.BindingContext.GetType().GetProperty("IsContentVisible").GetValue(p.BindingContext);

        /// <summary>The file the app stored through IStorageManager (the phone's sdcard), once it is there.</summary>
        private static async Task<string> Stored(string sdcard)
        {
            string pdf;
            while ((pdf = Directory.GetFiles(sdcard, "*.pdf").SingleOrDefault()) == null) await Task.Delay(50);
            // The extra 200 ms gives the app time to finish writing the file before it is read as
            // text.
            await Task.Delay(200);
            return await File.ReadAllTextAsync(pdf);
        }

        private static string Sdcard()
        {
            var sdcard = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            // Earlier PDFs are deleted so that Stored only finds the file written by this test.
            foreach (var old in Directory.GetFiles(sdcard, "*.pdf")) File.Delete(old);
            return sdcard;
        }

        /// <summary>The view model of the page of type T once the condition holds.</summary>
        private static async Task<TVm> Shown<T, TVm>(System.Func<TVm, bool> ready) where T : Page =>
            (TVm)(await Host.Until<T>(p => p.BindingContext is TVm vm && ready(vm))).BindingContext;

        [Fact]
        public async Task MobileInvoices_ListDetailsPdfBankTransferLinesAndInstalments_ShowTheServersInvoices()
        {
            var mob = Account("anna.kowalska")["mob"];
            var unpaid = mob["getCoverPagesAPIOut"]["coverPage"].First(p => (string)p["isPaid"] == "no");
            var sdcard = Sdcard();

            var list = (InvoicesMobViewModel)(await Open<InvoicePage>("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices)).BindingContext;
            // Exactly one unpaid statement is listed.
            var entry = Assert.Single(list.InvoicesUnpaid);
            Assert.Equal((string)unpaid["number"], entry.Data.mNumber);
            // The remaining amount shown equals the unpaid page's openAmount, formatted as the app
            // does.
            Assert.Equal(Money(unpaid["openAmount"]), list.ValueEntries.First(v => v.Title == Str.PageInvoicesEntryRemaining.Value()).Value);

            await Host.Tap(entry.TapCommand);
            // The details page is ready once its invoice list is filled.
            var details = await Shown<InvoiceDetailsPage, InvoicesMobDetailsViewModel>(vm => vm.Invoices.Count > 0);
            var invoice = unpaid["invoice"][0];
            Assert.Equal(Money(invoice["amount"]), details.Invoices[0].Value);

            // The PDF: confirmed in the app's popup, fetched with the session and stored through IStorageManager.
            await Host.Tap(details.DownloadPdfCommand);
            // The download asks for confirmation in a popup, and RightButtonClicked accepts it.
            Assert.Equal(Str.InvoiceMobDocumentStart.Value(), await Host.Popup());
            await Host.Tap(details.RightButtonClicked);
            var text = await Stored(sdcard);
            // The stored file starts with the PDF header and contains the invoice number and the
            // amount due from the server.
            Assert.StartsWith("%PDF", text);
            Assert.Contains($"Faktura {unpaid["number"]}", text);
            Assert.Contains($"Do zaplaty: {unpaid["amount"]} zl", text);

            await Host.Tap(details.BankTransferCommand);
            var transfer = await Shown<InvoiceBankTransferInfoPageMobile, InvoicesMobBankTransferInfoViewModel>(vm => vm.SecondTileElements.Count > 0);
            // The transfer page lists the bank account from the payment method.
            Assert.Contains(transfer.SecondTileElements, t => t.Value == (string)mob["getCoverPagesAPIOut"]["paymentMethod"]["bankAccount"]);

            // Going back to the details page to open the invoice's lines.
            await Host.OnMain(() => App.NavigationService.PopAsync().ContinueWith(t => 0));
            await Host.Until<InvoiceDetailsPage>();
            await Host.Tap(details.Invoices[0].TapCommand);
            var lines = (JArray)mob["getInvoiceLinesAPIOut"][(string)invoice["invoiceId"]]["invoiceLine"];
            // The invoice's lines are keyed by its invoiceId. The page is ready once it shows as
            // many lines as the server has, which are then compared in order.
            var shown = await Shown<InvoiceDetailLinesPageMobile, InvoicesMobDetailLinesViewModel>(vm => vm.SecondTileElements.Count == lines.Count);
            Assert.Equal(lines.Select(l => (string)l["description"]), shown.SecondTileElements.Select(t => t.TariffPlanName));

            // The instalments of the plan billed on an earlier (paid) statement: open ones remain, the rest are paid.
            var plan = mob["getCoverPagesAPIOut"]["instalmentPlan"][0];
            // Two pops leave the lines page and the details page.
            for (var back = 0; back < 2; back++) await Host.OnMain(() => App.NavigationService.PopAsync().ContinueWith(t => 0));
            await Host.Until<InvoicePage>();
            // The first paid statement that has instalments is opened.
            await Host.Tap(list.InvoicesPaid.First(e => e.Data.mInstalments.Any()).TapCommand);
            // More than one entry is needed; the last one opens the instalments.
            details = await Shown<InvoiceDetailsPage, InvoicesMobDetailsViewModel>(vm => vm.Invoices.Count > 1);
            await Host.Tap(details.Invoices.Last().TapCommand);
            var installments = await Shown<InvoiceInstallmentsPageMobile, InvoicesMobInstallmentsViewModel>(vm => vm.bValueEntries.Count > 0);
            // Open instalments are those with openAmount above zero. For example, open amounts 0,
            // 50.00 and 50.00 give two remaining, one paid and 100.00 shown in bValueEntries[1].
            var open = plan["instalment"].Where(i => decimal.Parse((string)i["openAmount"], CultureInfo.InvariantCulture) > 0).ToList();
            Assert.Equal(open.Count, installments.bInstallmentsRemaining.Count);
            Assert.Equal(plan["instalment"].Count() - open.Count, installments.bInstallmentsPaid.Count);
            Assert.Equal(Currency(open.Sum(i => decimal.Parse((string)i["openAmount"], CultureInfo.InvariantCulture))), installments.bValueEntries[1].Text);
        }

        [Fact]
        public async Task MobileInvoices_AmountsWithADecimalComma_AreShownAsTheServerMeansThem()
        {
            var account = Account("anna.kowalska");
            // The account is deep-cloned before the change, and its "mob" subtree is put back in
            // finally.
            var saved = (JObject)account.DeepClone();
            var unpaid = account["mob"]["getCoverPagesAPIOut"]["coverPage"].First(p => (string)p["isPaid"] == "no");
            var amount = unpaid["openAmount"];
            // The dot in openAmount becomes a comma, and the same string is written to the first
            // invoice's amount. For example, "49.99" becomes "49,99", yet the pages must show
            // 49.99.
            lock (Host.Server.State.Lock) unpaid["openAmount"] = unpaid["invoice"][0]["amount"] = ((string)amount).Replace('.', ',');
            try
            {
                var list = (InvoicesMobViewModel)(await Open<InvoicePage>("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices)).BindingContext;
                // Money uses the original dot string, so the shown value must match the intended
                // amount.
                Assert.Equal(Money(amount), list.ValueEntries.First(v => v.Title == Str.PageInvoicesEntryRemaining.Value()).Value);
                await Host.Tap(Assert.Single(list.InvoicesUnpaid).TapCommand);
                var details = await Shown<InvoiceDetailsPage, InvoicesMobDetailsViewModel>(vm => vm.Invoices.Count > 0);
                Assert.Equal(Money(amount), details.Invoices[0].Value);
            }
            finally
            {
                lock (Host.Server.State.Lock) account["mob"] = saved["mob"];
            }
        }

        [Fact]
        public async Task MobileInvoice_WithNoLines_ItsLinesPageSaysSo()
        {
            var account = Account("anna.kowalska");
            var saved = (JObject)account.DeepClone();
            var unpaid = account["mob"]["getCoverPagesAPIOut"]["coverPage"].First(p => (string)p["isPaid"] == "no");
            // The first invoice of the unpaid statement is given an empty line list, under the
            // server state's lock.
            lock (Host.Server.State.Lock) account["mob"]["getInvoiceLinesAPIOut"][(string)unpaid["invoice"][0]["invoiceId"]]["invoiceLine"] = new JArray();
            try
            {
                var list = (InvoicesMobViewModel)(await Open<InvoicePage>("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices)).BindingContext;
                await Host.Tap(Assert.Single(list.InvoicesUnpaid).TapCommand);
                var details = await Shown<InvoiceDetailsPage, InvoicesMobDetailsViewModel>(vm => vm.Invoices.Count > 0);
                await Host.Tap(details.Invoices[0].TapCommand);
                // The lines page must report an empty list and show no lines.
                var lines = await Shown<InvoiceDetailLinesPageMobile, InvoicesMobDetailLinesViewModel>(vm => vm.IsListEmpty);
                Assert.Empty(lines.SecondTileElements);
            }
            finally
            {
                lock (Host.Server.State.Lock) account["mob"] = saved["mob"];
            }
        }

        [Fact]
        public async Task FixedAndMagnumInvoices_ListDetailsAndZippedPdf_ShowTheServersInvoice()
        {
            // The same flow runs for the fixed-line and the Magnum user, each with a reset and a
            // fresh login.
            foreach (var (login, password) in new[] { ("jan.wisniewski", "Domowy1234"), ("ewa.zielinska", "Magnum1234") })
            {
                var fix = Account(login)["fix"];
                // Takes the first invoice whose paid status is "UNPAID".
                var unpaid = fix["getInvoicesAPIOut"]["invoices"].First(i => (string)i["invoice"]["paid"] == "UNPAID")["invoice"];
                var sdcard = Sdcard();

                var list = (InvoicesFixViewModel)(await Open<InvoicePage>(login, password, AppMenuItemId.FixInvoices)).BindingContext;
                var entry = Assert.Single(list.InvoicesUnpaid);
                Assert.Equal((string)unpaid["number"], entry.Data.mNumber);
                // The balance string is passed to Currency as it stands, not parsed first, and it
                // must be the page's only value entry.
                Assert.Equal(Currency((string)fix["getBallanceAPIOut"]["account"][0]["balance"]["value"]), list.ValueEntries.Single().Value);

                await Host.Tap(entry.TapCommand);
                var details = await Shown<InvoiceDetailsPage, InvoicesFixDetailsViewModel>(vm => vm.IsContentVisible && vm.ValueEntries.Count > 0);
                // Only the Magnum user gets InvoicesMagnumDetailsViewModel.
                Assert.Equal(login == "ewa.zielinska", details is InvoicesMagnumDetailsViewModel);
                // Values are gathered from both the value entries and the invoice list, so an
                // amount may appear in either.
                var values = details.ValueEntries.Concat(details.Invoices).Select(v => v.Value).ToList();
                Assert.Contains(Money(unpaid["grossAmount"]), values);
                // Magnum: the mobile statements of the invoice's month are listed with it.
                var mobile = Account(login)["mob"]?["getCoverPagesAPIOut"]?["coverPage"]?.SelectMany(p => p["invoice"]).ToList();
                Assert.Equal(login == "ewa.zielinska", mobile?.Count > 0);
                // Every mobile statement amount must appear among the details values.
                foreach (var i in mobile ?? new System.Collections.Generic.List<JToken>()) Assert.Contains(Money(i["amount"]), values);

                await Host.Tap(details.DownloadPdfCommand);
                Assert.Equal(Str.InvoiceMobDocumentStart.Value(), await Host.Popup());
                await Host.Tap(details.RightButtonClicked);
                var text = await Stored(sdcard);
                Assert.Contains($"Faktura {unpaid["number"]}", text);
                // The stored PDF carries the invoice number and the gross amount from the server.
                Assert.Contains($"Kwota brutto: {unpaid["grossAmount"]} zl", text);
            }
        }

        [Fact]
        public async Task MagnumInvoice_WithoutIssueDate_ItsFixedLineDetailsStillOpen()
        {
            var account = Account("ewa.zielinska");
            var saved = (JObject)account.DeepClone();
            var unpaid = (JObject)account["fix"]["getInvoicesAPIOut"]["invoices"].First(i => (string)i["invoice"]["paid"] == "UNPAID")["invoice"];
            // issueDate is removed from the unpaid invoice under the lock, and the whole "fix"
            // subtree is restored in finally.
            lock (Host.Server.State.Lock) unpaid.Remove("issueDate");
            try
            {
                var list = (InvoicesFixViewModel)(await Open<InvoicePage>("ewa.zielinska", "Magnum1234", AppMenuItemId.FixInvoices)).BindingContext;
                await Host.Tap(Assert.Single(list.InvoicesUnpaid).TapCommand);
                var details = await Shown<InvoiceDetailsPage, InvoicesFixDetailsViewModel>(vm => vm.IsContentVisible && vm.Invoices.Count > 0);
                await Host.Tap(details.Invoices[0].TapCommand);
                // The fixed-line invoice's lines open on the mobile lines page, which is ready
                // once its additional entries are filled.
                var lines = await Shown<InvoiceDetailLinesPageMobile, InvoicesMobDetailLinesViewModel>(vm => vm.AdditionalValueEntries.Count > 0);
                await Host.Until(() => lines.AccentTileTitle != string.Empty);
                // The page's single main entry shows the invoice's gross amount.
                Assert.Equal(Money(unpaid["grossAmount"]), Assert.Single(lines.MainTileElements).Value);
            }
            finally
            {
                lock (Host.Server.State.Lock) account["fix"] = saved["fix"];
            }
        }

        /// <summary>The e-invoice page from the invoices page's button, once loaded.</summary>
        private static async Task<EInvoiceCommonViewModel> EInvoice(string login, string password, AppMenuItemId item)
        {
            // dynamic reaches EInvoiceTapCommand on whichever invoices view model the page has.
            var list = (InvoicesCommonViewModel)(await Open<InvoicePage>(login, password, item)).BindingContext;
            await Host.Tap(((dynamic)list).EInvoiceTapCommand);
            return (EInvoiceCommonViewModel)(await Host.Until<EInvoicePage>(Loaded)).BindingContext;
        }

        /// <summary>E-mail delivery chosen and the address typed, then the page's button.</summary>
        private static async Task ByMail(EInvoiceCommonViewModel vm, string email)
        {
            await Host.OnMain(() =>
            {
                // E-mail delivery is selected, the address set and the text-changed handler called
                // directly, in that order, all on the main thread.
                vm.RadioGroup.Select(EInvoiceRadioType.Email);
                vm.EInvoiceEmail = email;
                vm.OnEmailFieldTextChanged();
            });
            await Host.Tap(vm.EinvoiceCommand);
        }

        [Fact]
        public async Task EInvoice_ByMail_MobileAndFixed_ServerChangesAndThePageShowsIt_BadAddressRefused()
        {
            var mobile = await EInvoice("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices);
            Assert.IsType<EInvoiceMobViewModel>(mobile);
            var invoice = Account("anna.kowalska")["mob"]["getContractDataAPIOut"]["account"]["invoice"];
            Assert.Equal((string)invoice["email"], mobile.InitialEmailText);
            // An address without a domain is refused with the invalid e-mail message.
            await ByMail(mobile, "anna.kowalska");
            Assert.Equal(Str.MiscErrorEmailInvalid.Value(), mobile.EinvoiceEmailInfo);
            await ByMail(mobile, "faktury.anna@example.com");
            // After a valid address is sent, the page is waited on until it has loaded again.
            await Host.Until<EInvoicePage>(Loaded);
            invoice = Account("anna.kowalska")["mob"]["getContractDataAPIOut"]["account"]["invoice"];
            // The server now stores the new address and an invoiceType of "5".
            Assert.Equal(("faktury.anna@example.com", "5"), ((string)invoice["email"], (string)invoice["invoiceType"]));
            // Opening the page again must show the saved address with e-mail delivery selected.
            mobile = await EInvoice("anna.kowalska", "Abonament1", AppMenuItemId.MobileInvoices);
            Assert.Equal(("faktury.anna@example.com", EInvoiceRadioType.Email), (mobile.InitialEmailText, mobile.RadioGroup.Selected));

            var fixedLine = await EInvoice("jan.wisniewski", "Domowy1234", AppMenuItemId.FixInvoices);
            Assert.IsType<EInvoiceFixViewModel>(fixedLine);
            // For the fixed-line user the header shows the Off text before the change and the On
            // text after it.
            Assert.Equal(Str.PageEInvoiceHeaderOff.Value(), fixedLine.EInvoiceHeader);
            await ByMail(fixedLine, "jan.wisniewski@example.com");
            await Host.Until<EInvoicePage>(p => ((EInvoiceCommonViewModel)p.BindingContext).EInvoiceHeader == Str.PageEInvoiceHeaderOn.Value());
            Assert.Equal("jan.wisniewski@example.com", (string)Account("jan.wisniewski")["fix"]["getEDFStatusAPIOut"]["address"]);
            Assert.Equal("jan.wisniewski@example.com", fixedLine.InitialEmailText);
        }
    }
}
