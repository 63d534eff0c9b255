// Job 21 against stubs/Server: the payment reminder from the mobile invoices page. On Android the app opens no
// ReminderPage; it hands the system calendar editor an insert intent (kept by the Android stand-in).
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.ViewModel.Mob;
using QuareLix.ViewModel.System;
using Xunit;

namespace QuareLix.Tests
{
    public class ReminderTests
    {
        [Fact]
        public async Task PaymentReminder_OnAndroid_OpensTheCalendarEditorWithAMonthlyReminder()
        {
            var account = Host.Server.State.Doc["accounts"].OfType<JObject>().First(a => (string)a["login"] == "anna.kowalska");
            // Single: the data file must hold exactly one unpaid cover page for Anna.
            var unpaid = account["mob"]["getCoverPagesAPIOut"]["coverPage"].Single(p => (string)p["isPaid"] == "no");

            await Host.Reset();
            await Host.LogIn("anna.kowalska", "Abonament1");
            Assert.IsType<DashboardPage>(await Host.Start());
            var menu = await Host.OnMain(() => Task.FromResult((MenuPageViewModel)App.RootPage.Master.BindingContext));
            await Host.Tap(menu.MenuItemClickedCommand, menu.MenuItems.First(i => i.Id == AppMenuItemId.MobileInvoices));
            var list = (InvoicesMobViewModel)(await Host.Until<InvoicePage>(p => ((InvoicesMobViewModel)p.BindingContext).IsContentVisible)).BindingContext;
            // The app must list exactly that invoice as unpaid.
            Assert.Equal((string)unpaid["number"], Assert.Single(list.InvoicesUnpaid).Data.mNumber);

            var started = Android.Content.Context.StartedActivities;
            int before;
            // Counted before the tap, so Skip(before) leaves only what this tap started.
            lock (started) before = started.Count;
            await Host.Tap(list.PaymentReminderCommand);
            Android.Content.Intent intent;
            // The tap must start exactly one activity.
            lock (started) intent = Assert.Single(started.Skip(before));
            Assert.Equal(Android.Content.Intent.ActionEdit, intent.Action);
            // The event MIME type is checked through the intent's text.
            Assert.Contains("typ=vnd.android.cursor.item/event", intent.ToString());
            Assert.Equal(Str.PageInvoicesReminderCalendarMessage.Value(), intent.GetStringExtra("title"));
            // The reminder must repeat monthly.
            Assert.Equal("FREQ=MONTHLY", intent.GetStringExtra("rrule"));
        }
    }
}
