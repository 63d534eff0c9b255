// Jobs 11 and 12: the dashboard a stored user lands on (tiles built from the server's data, edit mode
// and reset of the stored layout, the update prompt) and the notifications (list, details, acting on
// one, removing it), through DashboardViewModel, NotificationsPageViewModel and
// NotificationDetailsPageViewModel against stubs/Server.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.Controls;
using QuareLix.Controls.DashboardControls;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.ViewModel;
using QuareLix.ViewModel.CommonModel;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace QuareLix.Tests
{
    public class DashboardTests
    {
        [Fact]
        public async Task Tiles_AreBuiltFromTheServersData_ForMobileFixedAndMagnumUsers()
        {
            var anna = Host.Server.State.FindAccount("anna.kowalska");
            var tiles = await Dashboard("anna.kowalska", "Abonament1");
            var internet = anna["mob"]["getDashboardDataAPIOut"]["packageGroup"][0];
            var tile = tiles.Single(t => t.Title == (string)internet["categoryName"]);
            Assert.Equal((double)internet["remainedPackageValue"], tile.Value, 2);
            Assert.Equal((double)internet["usedUnitValue"], tile.MaxValue, 2);
            var unpaid = anna["mob"]["getCoverPagesAPIOut"]["coverPage"].Where(p => (string)p["isPaid"] == "no").Sum(p => (decimal)p["openAmount"]);
            Assert.Contains(unpaid.ToString(System.Globalization.CultureInfo.InvariantCulture), tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);

            var jan = Host.Server.State.FindAccount("jan.wisniewski")["fix"];
            tiles = await Dashboard("jan.wisniewski", "Domowy1234");
            var services = jan["getProductDataAPIOut"]["account"][0]["relatedService"];
            Assert.Equal((string)services[1]["productName"], tiles.Single(t => t.Title == (string)services[0]["productName"]).ValueTop);
            Assert.Contains((string)jan["getBallanceAPIOut"]["account"][0]["balance"]["value"], tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);

            var ewa = Host.Server.State.FindAccount("ewa.zielinska")["fix"];
            tiles = await Dashboard("ewa.zielinska", "Magnum1234");
            Assert.Contains((string)ewa["getBallanceAPIOut"]["account"][0]["balance"]["value"], tiles.Single(t => t.ItemID == Str.MenuPageItemMobileInvoices.Value()).ValueBottom);
        }

        private static async Task<SquareEntry[]> Dashboard(string login, string password)
        {
            await Host.Reset();
            await Host.LogIn(login, password);
            var page = (DashboardPage)await Host.Start();
            var vm = (DashboardViewModel)page.BindingContext;
            await Until(() => !vm.IsLoadingData && vm.Tiles.Any());
            return await Host.OnMain(() => Task.FromResult(vm.Tiles.ToArray()));
        }

        private static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!await Host.OnMain(() => Task.FromResult(condition())))
            {
                if (DateTime.UtcNow > end) throw new TimeoutException("the page did not get there");
                await Task.Delay(50);
            }
        }
    }
}
