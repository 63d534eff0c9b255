// Job 8, the account code: the business account's invoices are protected on the server (errors 11/12/13),
// so opening them sends the user to AccountCodePage; the code entered there goes with the retried request.
using System.Linq;
using System.Threading.Tasks;
using QuareLix.Model.Menu;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System;
using Xunit;

namespace QuareLix.Tests
{
    public class AccountCodeTests
    {
        /// <summary>The business user opens the invoices from the menu; returns its view model and the code page it is sent to.</summary>
        private static async Task<(InvoicesMobViewModel, AccountCodePageViewModel)> OpenInvoices()
        {
            await Host.Reset();
            await Host.LogIn("budex", "Firma12345");
            await Host.Start();
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.MobileInvoices));
            // The invoices page can be covered by the code page before a look at the screen sees it.
            var code = (AccountCodePageViewModel)(await Host.Until<AccountCodePage>()).BindingContext;
            return (await Host.OnMain(() => Task.FromResult((InvoicesMobViewModel)App.NavigationPage.Navigation.NavigationStack.OfType<InvoicePage>().Single().BindingContext)), code);
        }

        [Fact]
        public async Task ProtectedInvoices_AskForTheAccountCode_RightCodeGetsThem()
        {
            var (invoices, code) = await OpenInvoices();
            Assert.Equal("48604000004", code.Msisdn);
            code.Code = "1234";
            await Host.Tap(code.AuthCommand);

            await Host.Until<InvoicePage>(p => invoices.InvoicesUnpaid.Any() && !invoices.ProgressVisibility);
            Assert.Equal("FV/4004/01", invoices.InvoicesUnpaid.Single().Data.mNumber);
            Assert.Equal("FV/4004/02", invoices.InvoicesPaid.Single().Data.mNumber);
        }

        [Fact]
        public async Task WrongAccountCode_AsksAgainWithTheAppsMessage()
        {
            var (_, code) = await OpenInvoices();
            code.Code = "9999";
            await Host.Tap(code.AuthCommand);

            var again = (AccountCodePageViewModel)(await Host.Until<AccountCodePage>(p => p.BindingContext != code)).BindingContext;
            Assert.Equal(Str.LoadErrorAccountCodeWrongPass.Value(), again.Message);
        }
    }
}
